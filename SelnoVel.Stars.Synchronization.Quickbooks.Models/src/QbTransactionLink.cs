/*
 * Wraps a single linked transaction's summary, as listed by credit memos.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbTransactionLink
    {
        public QbTransactionInfo LinkedTransaction { get; set; }
    }
}
