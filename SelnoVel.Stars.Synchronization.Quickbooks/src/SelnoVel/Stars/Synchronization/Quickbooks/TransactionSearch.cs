/*
 * Wraps a QuickbooksConnection and answers txn id lookups by forwarding to its single-argument
 * GetTransactionByTxnId, returning that result unchanged.
 */
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks
{
    internal class TransactionSearch
    {
        private readonly QuickbooksConnection _connection;

        public TransactionSearch(QuickbooksConnection connection)
        {
            _connection = connection;
        }

        public QbTransactionInfo FindByTxnId(string txnId)
        {
            return _connection.GetTransactionByTxnId(txnId);
        }
    }
}
