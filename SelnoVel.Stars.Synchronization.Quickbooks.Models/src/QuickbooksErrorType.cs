/*
 * Classifies error results into named categories, including the general Other and
 * OtherValidationError alongside specific cases; BeforeClosingDate is the zero default.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public enum QuickbooksErrorType
    {
        BeforeClosingDate,
        Other,
        ObjectNotFound,
        OtherValidationError,
        NoMatch,
        OneOrMoreObjectsCannotBeFound,
        InvalidAccountTypeAndSubtype,
        DuplicateNameExists,
        AlreadyReceiptted,
        RetainedPayment,
        InvoiceCantBeTransactedWith,
        InvoiceLineNotEnoughQuantity,
        TransactionLimitExceeded,
        InvalidTypeReferenced
    }
}
