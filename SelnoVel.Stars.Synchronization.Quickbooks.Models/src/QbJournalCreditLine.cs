/*
 * Marks a journal line as a credit; it adds no members.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbJournalCreditLine : QbJournalLine
    {
    }
}
