/*
 * Names the kinds of transaction handled, from invoices and bills to payments, credits and journal
 * entries.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public enum TransactionType
    {
        CreditMemo,
        Check,
        ReceivePayment,
        VendorCredit,
        JournalEntry,
        BillPaymentCheck,
        Bill,
        Invoice
    }
}
