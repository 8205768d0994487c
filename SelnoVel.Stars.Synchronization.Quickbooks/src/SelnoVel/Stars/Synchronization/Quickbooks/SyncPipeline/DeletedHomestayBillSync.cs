/*
 * Removes from QuickBooks the bills whose accommodation payments were deleted in Stars. DoSync
 * reads the pending transaction IDs from the data provider and queues one delete per ID through
 * QueueDeleteBill. It then runs all queued requests together with ExecuteQueuedRequests. An ID's
 * marker is cleared only once QuickBooks confirms the delete, or once the lookup shows the
 * transaction is already gone. Connection failures are reported and rethrown, while a
 * SyncException ends the run with false.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Threading.Tasks;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks.SyncPipeline
{
    internal class DeletedHomestayBillSync : SyncProcessBase
    {
        public DeletedHomestayBillSync(QuickbooksConnection connection, IQbDataProvider qbDataProvider, ISyncLog syncLog) : base(connection, qbDataProvider, syncLog)
        {
        }

        #region Overrides of SyncProcessBase

        /// <inheritdoc />
        public override bool DoSync()
        {
            try
            {
                ReportInfo("Ensuring required items exist in QuickBooks.");

                ReportInfo("Cataloging deleted items in accommodation payment schedule.");
                var deletedBills = QbDataProvider.GetDeletedHomestayBillTxnIds().ToList();

                // With nothing pending the run succeeds before the bill-support check, so an
                // unsupported connection only fails when there is real work.
                if (!deletedBills.Any())
                {
                    ReportInfo("No deleted accommodation bills were found.");
                    return true;
                }

                if (!Connection.SupportsBills)
                {
                    ReportError("Some bills that were associated with transactions have been deleted, but QuickBooks now does not support bills. Unable to delete affected items. If you have downgraded your QuickBooks version, you may need to reset the sync in Stars.");
                    // Returning false here leaves every pending ID uncleared.
                    return false;
                }

                if (deletedBills.Any())
                {
                    ReportInfo("Processing deleted bills.");

                    foreach (var bill in deletedBills)
                    {
                        QueueDeleteBill(bill);
                    }
                }

                ReportInfo("Waiting for all requests to finish....");

                // Runs the requests queued by the loop above.
                Connection.ExecuteQueuedRequests();

                ReportInfo("Deleted accommodation payment bill sync has finished successfully.");
            }
            catch (AggregateException ex)
            {
                // Only a single wrapped failure is unwrapped; with two or more the whole
                // AggregateException propagates unchanged.
                if (ex.InnerExceptions.Count > 1)
                    throw;

                //If any of the tasks are double-wrapped then throw the actual exceptions, not the wrapper.
                if (ex.InnerExceptions[0] is TimeoutException)
                {
                    //Timeout occurred:
                    ReportError("QuickBooks did not respond to one or more requests. Please try again. If you see errors during the next sync, please check your network connection.");
                    throw ex.InnerExceptions[0];
                }
                else
                {
                    //Some other error occurred
                    var remotingError = ex.InnerExceptions[0] is HttpRequestException || (ex.InnerExceptions[0] as TaskCanceledException)?.CancellationToken.IsCancellationRequested != false;
                    ReportError("QuickBooks did not respond to one or more requests. Please try again. If you see errors during the next sync, please check your network connection.");
                    // remotingError is false only for a TaskCanceledException whose token was not
                    // cancelled. For any other inner type the null-conditional yields null, and
                    // null != false is true. So an HttpRequestException or a cancelled token
                    // rethrows the wrapper, while an uncancelled TaskCanceledException becomes a
                    // new TimeoutException.
                    if (remotingError) throw;
                    throw new TimeoutException();
                }
            }
            catch (RemotingException ex)
            {
                ReportError("The connection was interrupted during sync. Please try again.");
                throw;
            }
            catch (SocketException ex)
            {
                ReportError("The connection was interrupted during sync. Please try again. If you see errors during the next sync, please close and restart QuickBooks or the RDS Server.");
                throw;
            }
            catch (SyncException ex)
            {
                // Raised, for example, by the type check in QueueDeleteBill. It stops the run:
                // later bills are never queued and ExecuteQueuedRequests is not reached.
                ReportError($"An error occurred which prevents this process from continuing: {ex.Message}");
                return false;
            }
            catch (Exception ex)
            {
                ReportError("An unexpected error occurred which may result in duplicate entries in QuickBooks. Please contact support for assistance. Error: " + ex.Message);
                throw;
            }

            return true;
        }

        #endregion //Overrides of SyncProcessBase

        /// <summary>
        /// Looks the ID up as a bill first, so that a transaction QuickBooks no longer has is
        /// cleared locally without sending a delete request.
        /// </summary>
        private void QueueDeleteBill(string txnId)
        {
            var info = Connection.GetTransactionByTxnId(TransactionType.Bill, txnId);

            // Nothing exists to delete, so the marker can be cleared at once.
            if (info == null)
            {
                QbDataProvider.ClearDeletedHomestayBill(txnId);
                ReportInfo($"Deleted bill (ID {txnId}) was already deleted from QuickBooks.", MessageLevel.Debug);
                return;
            }

            // A transaction of another type under this ID is not deleted; the SyncException ends
            // DoSync with false.
            if (info.TransactionType != TransactionType.Bill)
                throw new SyncException($"Deleted bill {txnId}, transaction exists but was not of type bill!");

            // Only the success callback clears the marker. The error callback just reports, so a
            // failed delete leaves its marker in place.
            Connection.QueueDelete(new QbTransactionInfo() { TransactionType = TransactionType.Bill, TxnId = txnId }, response =>
            {
                ReportInfo($"Delete returned successful for txn {txnId}.", MessageLevel.Verbose);

                //txnId is no longer relevant if no exception is thrown
                QbDataProvider.ClearDeletedHomestayBill(txnId);
            }, err => ReportError($"Delete transaction ID {txnId}: {err.Message}"));
        }
    }
}
