/*
 * Pushes new and changed accommodation bills from Stars to QuickBooks. DoSync walks the dirty
 * bills from the data provider. A bill without a TxnId goes through AssociateOrAdd, which first
 * tries to link it to a matching QuickBooks bill and otherwise queues an add. A bill with a TxnId
 * is queued for modification, falling back to AssociateOrAdd when QuickBooks no longer has it.
 * Linking is written immediately, but adds and modifies only run in ExecuteQueuedRequests after
 * the loop; their callbacks store the returned IDs and edit sequence and clear the dirty flag.
 * SyncExceptions for one bill are reported and skipped, while COM and connection failures abort
 * the run.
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
    internal class HomestayBillSync : SyncProcessBase
    {
        public HomestayBillSync(QuickbooksConnection connection, IQbDataProvider qbDataProvider, ISyncLog syncLog) : base(connection, qbDataProvider, syncLog)
        {
        }

        #region Overrides of SyncProcessBase

        /// <inheritdoc />
        public override bool DoSync()
        {
            try
            {
                // An unsupported connection is not treated as a failure here: the dirty bills are
                // left as they are and the run reports success.
                if (!Connection.SupportsBills)
                {
                    ReportInfo("Bills not supported, skipping process HomestayBillSync.", MessageLevel.Debug);
                    return true;
                }

                ReportInfo("Ensuring required items exist in QuickBooks.");

                ReportInfo("Cataloging accommodation payment schedule.");

                var dirtyBills = QbDataProvider.GetDirtyHomestayBills().ToList();

                if (!dirtyBills.Any())
                {
                    ReportInfo("No new or changed accommodation bills were found.");
                    return true;
                }

                ReportInfo("Processing new and changed bills. This may take a while.");

                foreach (var bill in dirtyBills)
                {
                    var vendor = bill.Vendor.FullName;

                    // Without a payee the bill cannot be matched or added, so it stays dirty and
                    // is skipped.
                    if (string.IsNullOrEmpty(vendor))
                    {
                        ReportWarning($"Processing accommodation bill  #{bill.HomestayPayNo} ({bill.GetInfo()}): Vendor name (payee) not specified. Skipping.");
                        continue;
                    }

                    ReportInfo($"Processing accommodation bill to {vendor}", MessageLevel.Normal);
                    ReportInfo($"Bill has {bill.BillItems.Count} items.", MessageLevel.Verbose);
                    // A null TxnId means the bill was never linked to a QuickBooks transaction;
                    // any other value is treated as an update.
                    if (bill.TxnId == null)
                    {
                        ReportInfo("This is a new bill.", MessageLevel.Debug);

                        // One item without a code rejects the whole bill before any lookup or add
                        // is attempted.
                        if (bill.BillItems.Any(x => string.IsNullOrEmpty(x.Item.Code)))
                        {
                            ReportError($"Processing accommodation bill to vendor {vendor} ({bill.GetInfo()}): Item has no code.");
                            continue;
                        }

                        try
                        {
                            AssociateOrAdd(bill);
                        }
                        catch (SyncException ex)
                        {
                            // A SyncException here concerns only this bill, for example a missing
                            // vendor in FindAndAssociateMatchingBill. It is reported, the bill
                            // stays dirty and the loop moves on.
                            ReportError($"Processing accommodation bill to vendor {vendor} ({bill.GetInfo()}): {ex.Message}");
                        }
                        catch (System.Runtime.InteropServices.COMException ex)
                        {
                            // The cast reinterprets the signed HRESULT so it can be compared with
                            // unsigned hex. The range is 0x80040F00 up to but not including
                            // 0x80041000, so it covers the 256 codes 0x80040F00 to 0x80040FFF.
                            // Only those get a message naming the bill.
                            var uException = (uint)ex.ErrorCode;
                            if (uException >= 0x80040F00 && uException < 0x80040F00 + 0x100)
                            {
                                ReportError($"Processing accommodation bill to vendor {vendor} ({bill.GetInfo()}): {ex.Message}");
                            }

                            // Every COMException is rethrown, so the outer catch-all reports it
                            // again and the whole run aborts.
                            throw;
                        }
                    }
                    else
                    {
                        ReportInfo("This is an updated bill.", MessageLevel.Debug);

                        try
                        {
                            QueueModifyExistingBill(bill);
                        }
                        catch (SyncException ex)
                        {
                            ReportError($"Processing accommodation bill to vendor {vendor} ({bill.GetInfo()}): {ex.Message}");
                        }
                        catch (System.Runtime.InteropServices.COMException ex)
                        {
                            var uException = (uint)ex.ErrorCode;
                            if (uException >= 0x80040F00 && uException < 0x80040F00 + 0x100)
                            {
                                ReportError($"Processing accommodation bill to vendor {vendor} ({bill.GetInfo()}): {ex.Message}");
                            }

                            throw;
                        }
                    }
                }

                ReportInfo("Waiting for all requests to finish....");

                // Sends the adds and modifies queued in the loop; matches linked by
                // FindAndAssociateMatchingBill were already stored.
                Connection.ExecuteQueuedRequests();

                ReportInfo("Accommodation payment bill sync has finished successfully.");
            }
            catch (AggregateException ex)
            {
                // Handles a single wrapped failure the same way as the deleted-bill sync; two or
                // more propagate unchanged.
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
                    // True for anything except a TaskCanceledException with an uncancelled token;
                    // that case is rethrown as a new TimeoutException.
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
                ReportError($"An error occurred which prevents this process from continuing: {ex.Message}");
                // Only a SyncException raised outside the per-bill try blocks ends the run with
                // false.
                return false;
            }
            catch (Exception ex)
            {
                ReportError("An unexpected error occurred which may result in duplicate entries in QuickBooks. Please contact support for assistance. Error: " + ex.Message);
                throw;
            }

            // Also reached when individual bills were skipped or their requests reported errors;
            // those bills remain dirty.
            return true;
        }

        #endregion //Overrides of SyncProcessBase

        /// <summary>
        /// Linking is tried before adding so that a bill already entered in QuickBooks is not
        /// duplicated.
        /// </summary>
        private void AssociateOrAdd(HomestayBill bill)
        {
            if (!FindAndAssociateMatchingBill(bill))
            {
                //Link failed, so we need to add the bill.
                QueueAddBill(bill);
            }
        }

        /// <summary>
        /// Find a bill that matches the given information in the QuickBooks company database. Sets the TxnId and PaySched index on the bill.
        /// </summary>
        /// <param name="bill">Homestay pay to match against.</param>
        /// <returns>If the match failed <c>false</c>, <c>true</c> otherwise.</returns>
        private bool FindAndAssociateMatchingBill(HomestayBill bill)
        {
            var vendorName = bill.Vendor.FullName;
            if (string.IsNullOrEmpty(vendorName))
                throw new SyncException("Vendor is not specified!");

            ReportInfo("Finding matching bills for vendor.", MessageLevel.Verbose);

            // The provider's IsHomestayPayTxnIdInUse is passed to the connection as a delegate
            // alongside the bill.
            var matches = Connection.GetMatchingBills(bill, QbDataProvider.IsHomestayPayTxnIdInUse).ToList();

            if (!matches.Any())
            {
                //No match found
                ReportInfo($"No match found in QuickBooks.", MessageLevel.Verbose);

                //Return false in order to handle add bill.
                return false;
            }
            else
            {
                // Skip(1).Any() is true for two or more matches; the choice among them is simply
                // list order.
                if (matches.Skip(1).Any())
                    ReportWarning($"Multiple matches found for bill {bill.HomestayPayNo}. Using first.");

                var match = matches.First();

                ReportInfo("Matching bill found in QuickBooks! Syncing data.", MessageLevel.Normal);

                //Set the TxnId + EditSequence
                bill.TxnId = match.TxnId;
                // Only the first local line is linked, to the first returned line; further lines
                // keep their current TxnLineId.
                bill.EditSequence = match.EditSequence;

                // Set the TxnLineId
                bill.BillItems.First().TxnLineId = match.ItemLines.First().TxnLineId;

                //Associate the bill
                QbDataProvider.AssociateHomestayPay(bill);
                // The link and the cleared dirty flag are written immediately rather than in a
                // callback, because the matching bill already exists in QuickBooks.
                QbDataProvider.ClearHomestayPayDirty(bill);

                return true;
            }
        }

        private void QueueAddBill(HomestayBill bill)
        {
            ReportInfo("Bill will be added to QuickBooks.", MessageLevel.Debug);

            // The vendor and every customer are ensured before the bill is queued, so the records
            // the bill refers to are created first.
            if (Connection.AddIfNotExists(bill.Vendor))
                ReportInfo($"Vendor {bill.Vendor.FullName} added successfully.", MessageLevel.Normal);

            // Distinct avoids a second existence check for a student who appears on several lines.
            foreach (var student in bill.BillItems.Select(x => x.Student).Distinct())
            {
                if (Connection.AddIfNotExists(student))
                    ReportInfo($"Customer {student.FullName} added successfully.", MessageLevel.Normal);
            }

            Connection.QueueAddBill(bill, qbBill =>
            {
                //Check line matches
                var item = qbBill.ItemLines.FirstOrDefault();
                // A SyncException thrown here leaves the bill unlinked and dirty, because the
                // association below is never reached.
                if (item == null)
                    throw new SyncException("Bill line item was not returned!");

                // Only the first local line is compared with the first returned line; a mismatch,
                // such as a currency difference, prevents the link.
                if (!bill.BillItems[0].IsMatchFor(item))
                    throw new SyncException("Bill line item does not match! (Check currency settings?)");

                //Set the TxnIds + EditSequence
                bill.TxnId = qbBill.TxnId;
                bill.EditSequence = qbBill.EditSequence;
                bill.BillItems[0].TxnLineId = item.TxnLineId;

                QbDataProvider.AssociateHomestayPay(bill);
                QbDataProvider.ClearHomestayPayDirty(bill);
            }, err => ReportError($"Add bill for vendor {bill.Vendor.FullName} ({bill.GetInfo()}): {err.Message}"));
        }

        private void QueueModifyExistingBill(HomestayBill bill)
        {
            var existingBill = GetExistingBill(bill.TxnId);

            var billItem = bill.BillItems.First();

            // The stored TxnId points at nothing, so both IDs are cleared and the bill is handled
            // as new. It may then link to a different matching bill or be added again.
            if (existingBill == null)
            {
                //Could not find bill, so clean up
                bill.TxnId = null;
                bill.BillItems[0].TxnLineId = null;

                ReportWarning($"Accommodation bill for vendor {bill.Vendor.FullName} is no longer present in QuickBooks. Re-adding.");

                //Re-associate or add the bill
                AssociateOrAdd(bill);
                return;
            }

            // QuickBooks rejects a modify whose edit sequence is stale. Adopting its current
            // sequence lets the Stars data overwrite the QuickBooks changes.
            if (existingBill.EditSequence != bill.EditSequence)
            {
                ReportWarning($"Accommodation bill for student {billItem.Student.FullName} was modified in both Stars and QuickBooks. Using Stars version.");

                bill.EditSequence = existingBill.EditSequence;
            }

            // The callback saves the sequence QuickBooks returns so the next modify of this bill
            // is accepted.
            Connection.QueueModifyBill(bill, resSequence =>
            {
                //Update the new sequence number.
                bill.EditSequence = resSequence;

                QbDataProvider.SetHomestayPayEditSequence(bill);
                QbDataProvider.ClearHomestayPayDirty(bill);
            }, err => ReportError($"Update bill for vendor {bill.Vendor.FullName} ({bill.GetInfo()}): {err.Message}"));
        }

        /// <summary>
        /// Returns null when QuickBooks has no bill with this ID, which QueueModifyExistingBill
        /// treats as a deleted bill.
        /// </summary>
        private QbBill GetExistingBill(string txnId)
        {
            ReportInfo($"Finding matching existing bill with ID {txnId}.", MessageLevel.Verbose);

            var match = Connection.GetExistingBillByTxnId(txnId);

            return match;
        }
    }
}
