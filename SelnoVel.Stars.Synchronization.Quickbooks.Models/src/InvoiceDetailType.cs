/*
 * Two-way marker separating invoice details from credit details; Invoice is the zero default.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public enum InvoiceDetailType
    {
        Invoice,
        Credit
    }
}
