/*
 * Separates ordinary invoice lines from a discount line applied to the whole invoice.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public enum QbInvoiceLineType
    {
        Normal,
        OverallDiscount
    }
}
