/*
 * Translates between the QBFC13 library's enumerations and status codes and the synchronization
 * models' own enumerations, and defines a small holder for an action's response and error. Each
 * converter is a stateless switch expression, so the classes share no state and can be called in
 * any order. The account, payment method and transaction type mappings run in both directions over
 * the same pairs, so a listed value comes back unchanged after converting there and back. Status
 * codes map one way only and fall back to a catch-all category instead of throwing.
 */
using System.Diagnostics.CodeAnalysis;
using QBFC13Lib;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Desktop
{
    /// <summary>
    /// Holds the outcome of one QuickBooks action by pairing the typed response with a
    /// QuickbooksError. The two properties are set independently, and the class itself does not
    /// require either one to be filled.
    /// </summary>
    internal class QbActionResult<T>
    {
        /// <summary>
        /// Typed payload returned by the action; when T is a reference type it is null until
        /// assigned.
        /// </summary>
        public T Response { get; set; }
        /// <summary>
        /// Error description for the action; it is null until assigned.
        /// </summary>
        public QuickbooksError Error { get; set; }
    }

    [SuppressMessage("ReSharper","InconsistentNaming")]
    static class QuickbooksErrorTypeConverter
    {
        /// <summary>
        /// Maps a numeric QuickBooks status code to the model's error category. Because each arm is
        /// a constant pattern, every StatusCode member used here must be a compile-time constant of
        /// type int.
        /// </summary>
        public static QuickbooksErrorType Convert(int statusCode)
        {
            // Only five codes are recognised. Any other integer, including zero or a negative
            // value, maps to QuickbooksErrorType.Other instead of throwing, so a caller always
            // gets a category.
            return statusCode switch
            {
                StatusCode.ObjectNotFound => QuickbooksErrorType.ObjectNotFound,
                StatusCode.CannotModifyBeforeClosingDate => QuickbooksErrorType.BeforeClosingDate,
                StatusCode.OtherValidationError => QuickbooksErrorType.OtherValidationError,
                StatusCode.NoMatch => QuickbooksErrorType.NoMatch,
                StatusCode.OneOrMoreObjectsCannotBeFound => QuickbooksErrorType.OneOrMoreObjectsCannotBeFound,
                _ => QuickbooksErrorType.Other
            };
        }
    }

    /// <summary>
    /// Two-way mapping between the model's account types and QBFC's ENAccountType, using the same
    /// sixteen pairs in each direction.
    /// </summary>
    static class AccountTypeConverter
    {
        /// <summary>
        /// Any AccountType outside the sixteen listed arms, such as a value cast from an unused
        /// integer, throws ArgumentException rather than falling back to a default.
        /// </summary>
        public static ENAccountType Convert(AccountType accountType)
        {
            return accountType switch
            {
                AccountType.AccountsPayable => ENAccountType.atAccountsPayable,
                AccountType.AccountsReceivable => ENAccountType.atAccountsReceivable,
                AccountType.Bank => ENAccountType.atBank,
                AccountType.CostOfGoodsSold => ENAccountType.atCostOfGoodsSold,
                AccountType.CreditCard => ENAccountType.atCreditCard,
                AccountType.Equity => ENAccountType.atEquity,
                AccountType.Expense => ENAccountType.atExpense,
                AccountType.FixedAsset => ENAccountType.atFixedAsset,
                AccountType.Income => ENAccountType.atIncome,
                AccountType.LongTermLiability => ENAccountType.atLongTermLiability,
                AccountType.NonPosting => ENAccountType.atNonPosting,
                AccountType.OtherAsset => ENAccountType.atOtherAsset,
                AccountType.OtherCurrentAsset => ENAccountType.atOtherCurrentAsset,
                AccountType.OtherCurrentLiability => ENAccountType.atOtherCurrentLiability,
                AccountType.OtherExpense => ENAccountType.atOtherExpense,
                AccountType.OtherIncome => ENAccountType.atOtherIncome,
                _ => throw new System.ArgumentException("Unknown account type"),
            };
        }

        /// <summary>
        /// Reverse of the overload above. For example, atCostOfGoodsSold maps to CostOfGoodsSold,
        /// which the other overload turns back into atCostOfGoodsSold. Any other ENAccountType
        /// member throws ArgumentException.
        /// </summary>
        public static AccountType Convert(ENAccountType accountType)
        {
            return accountType switch
            {
                ENAccountType.atAccountsPayable => AccountType.AccountsPayable,
                ENAccountType.atAccountsReceivable => AccountType.AccountsReceivable,
                ENAccountType.atBank => AccountType.Bank,
                ENAccountType.atCostOfGoodsSold => AccountType.CostOfGoodsSold,
                ENAccountType.atCreditCard => AccountType.CreditCard,
                ENAccountType.atEquity => AccountType.Equity,
                ENAccountType.atExpense => AccountType.Expense,
                ENAccountType.atFixedAsset => AccountType.FixedAsset,
                ENAccountType.atIncome => AccountType.Income,
                ENAccountType.atLongTermLiability => AccountType.LongTermLiability,
                ENAccountType.atNonPosting => AccountType.NonPosting,
                ENAccountType.atOtherAsset => AccountType.OtherAsset,
                ENAccountType.atOtherCurrentAsset => AccountType.OtherCurrentAsset,
                ENAccountType.atOtherCurrentLiability => AccountType.OtherCurrentLiability,
                ENAccountType.atOtherExpense => AccountType.OtherExpense,
                ENAccountType.atOtherIncome => AccountType.OtherIncome,
                _ => throw new System.ArgumentException("Unknown account type"),
            };
        }
    }

    /// <summary>
    /// Two-way mapping for eight payment methods. Unlike the account converter, an unknown value
    /// throws ArgumentOutOfRangeException that names the method parameter.
    /// </summary>
    static class PaymentMethodTypeConverter
    {
        /// <summary>
        /// For example, PaymentMethodType.Visa becomes pmtVisa; a value outside the eight arms
        /// throws.
        /// </summary>
        public static ENPaymentMethodType Convert(PaymentMethodType method)
        {
            return method switch
            {
                PaymentMethodType.AmericanExpress => ENPaymentMethodType.pmtAmericanExpress,
                PaymentMethodType.Cash => ENPaymentMethodType.pmtCash,
                PaymentMethodType.Check => ENPaymentMethodType.pmtCheck,
                PaymentMethodType.DebitCard => ENPaymentMethodType.pmtDebitCard,
                PaymentMethodType.MasterCard => ENPaymentMethodType.pmtMasterCard,
                PaymentMethodType.Other => ENPaymentMethodType.pmtOther,
                PaymentMethodType.OtherCreditCard => ENPaymentMethodType.pmtOtherCreditCard,
                PaymentMethodType.Visa => ENPaymentMethodType.pmtVisa,
                _ => throw new System.ArgumentOutOfRangeException(nameof(method))

            };
        }
        /// <summary>
        /// Mirror of the overload above, so a listed value such as pmtDebitCard converts to
        /// DebitCard and back to pmtDebitCard.
        /// </summary>
        public static PaymentMethodType Convert(ENPaymentMethodType method)
        {
            return method switch
            {
                ENPaymentMethodType.pmtAmericanExpress => PaymentMethodType.AmericanExpress,
                ENPaymentMethodType.pmtCash => PaymentMethodType.Cash,
                ENPaymentMethodType.pmtCheck => PaymentMethodType.Check,
                ENPaymentMethodType.pmtDebitCard => PaymentMethodType.DebitCard,
                ENPaymentMethodType.pmtMasterCard => PaymentMethodType.MasterCard,
                ENPaymentMethodType.pmtOther => PaymentMethodType.Other,
                ENPaymentMethodType.pmtOtherCreditCard => PaymentMethodType.OtherCreditCard,
                ENPaymentMethodType.pmtVisa => PaymentMethodType.Visa,
                _ => throw new System.ArgumentOutOfRangeException(nameof(method))

            };
        }
    }


    /// <summary>
    /// Converts QBFC transaction types and transaction deletion types to the model's
    /// TransactionType, and picks the deletion type to use for a given model type.
    /// </summary>
    static class TransactionTypeConverter
    {
        /// <summary>
        /// Only eight ENTxnType members are mapped. Every other member throws
        /// ArgumentOutOfRangeException, with no parameter name set.
        /// </summary>
        public static TransactionType Convert(ENTxnType type)
        {
            return type switch
            {
                ENTxnType.ttBill => TransactionType.Bill,
                ENTxnType.ttBillPaymentCheck => TransactionType.BillPaymentCheck,
                ENTxnType.ttCheck => TransactionType.Check,
                ENTxnType.ttCreditMemo => TransactionType.CreditMemo,
                ENTxnType.ttInvoice => TransactionType.Invoice,
                ENTxnType.ttJournalEntry => TransactionType.JournalEntry,
                ENTxnType.ttReceivePayment => TransactionType.ReceivePayment,
                ENTxnType.ttVendorCredit => TransactionType.VendorCredit,
                _ => throw new System.ArgumentOutOfRangeException()
            };
        }

        /// <summary>
        /// Each of the eight TransactionType values produced by the ENTxnType overload has an arm
        /// here, so a type read through that overload can be given a deletion type without
        /// throwing.
        /// </summary>
        public static ENTxnDelType GetTxnDelType(TransactionType type)
        {
            return type switch
            {
                TransactionType.CreditMemo => ENTxnDelType.tdtCreditMemo,
                TransactionType.Check => ENTxnDelType.tdtCheck,
                TransactionType.ReceivePayment => ENTxnDelType.tdtReceivePayment,
                TransactionType.VendorCredit => ENTxnDelType.tdtVendorCredit,
                TransactionType.JournalEntry => ENTxnDelType.tdtJournalEntry,
                TransactionType.BillPaymentCheck => ENTxnDelType.tdtBillPaymentCheck,
                TransactionType.Bill => ENTxnDelType.tdtBill,
                TransactionType.Invoice => ENTxnDelType.tdtInvoice,
                _ => throw new System.ArgumentOutOfRangeException(nameof(type))
            };
        }

        /// <summary>
        /// Only the eight listed deletion types map back; every other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static TransactionType Convert(ENTxnDelType type)
        {
            // For example, tdtJournalEntry becomes JournalEntry, and GetTxnDelType maps
            // JournalEntry back to tdtJournalEntry, so the two methods undo each other for these
            // eight values.
            return type switch
            {
                ENTxnDelType.tdtBill => TransactionType.Bill,
                ENTxnDelType.tdtBillPaymentCheck => TransactionType.BillPaymentCheck,
                ENTxnDelType.tdtCheck => TransactionType.Check,
                ENTxnDelType.tdtCreditMemo => TransactionType.CreditMemo,
                ENTxnDelType.tdtInvoice => TransactionType.Invoice,
                ENTxnDelType.tdtJournalEntry => TransactionType.JournalEntry,
                ENTxnDelType.tdtReceivePayment => TransactionType.ReceivePayment,
                ENTxnDelType.tdtVendorCredit => TransactionType.VendorCredit,
                _ => throw new System.ArgumentOutOfRangeException(nameof(type))
            };
        }
    }
}
