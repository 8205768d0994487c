/*
 * Pairs a credit memo with a flag saying whether it needs applying.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbCreditMemoMatch
    {
        public QbCreditMemo CreditMemo { get; set; }
        public bool NeedsToBeApplied { get; set; }
    }
}
