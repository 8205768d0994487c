/*
 * Abstract base holding the account and amount of a credit or debit journal line.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public abstract class QbJournalLine
    {
        public string AccountId { get; set; }
        public string AccountName { get; set; }
        public decimal Amount { get; set; }
    }
}
