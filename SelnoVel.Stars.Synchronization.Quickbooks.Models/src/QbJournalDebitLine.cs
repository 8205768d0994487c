/*
 * Marks a journal line as a debit; it adds no members.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbJournalDebitLine : QbJournalLine
    {
    }
}
