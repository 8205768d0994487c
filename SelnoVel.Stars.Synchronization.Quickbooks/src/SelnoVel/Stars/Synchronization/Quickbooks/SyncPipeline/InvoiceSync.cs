/*
 * Pushes Stars invoices that are new or changed into QuickBooks, asking the user when a match, an
 * item type or a manual entry is needed. DoSync first makes sure the fixed accounts and agent
 * items exist. It then sends each dirty invoice down one of two paths: an invoice without a TxnId
 * is matched to an existing QuickBooks invoice or queued for adding, and one with a TxnId is
 * queued for modification. Queued requests run only when ExecuteQueuedRequests is called at the
 * end, and their callbacks then write the returned TxnIds, line IDs and edit sequences back
 * through QbDataProvider. The _ignoredItems list is kept across invoices, so an item the user
 * declined is not asked about again during the same instance's run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;
using SelnoVel.Stars.Synchronization.Quickbooks.Ux;

namespace SelnoVel.Stars.Synchronization.Quickbooks.SyncPipeline
{
	/// <summary>
	/// Runs the invoice stage of the sync; the three events let the UI pick a match, choose an item
	/// type, or confirm a manual entry.
	/// </summary>
	class InvoiceSync : SyncProcessBase
	{
		public InvoiceSync(QuickbooksConnection connection, IQbDataProvider qbDataProvider, ISyncLog syncLog)
			: base(connection, qbDataProvider, syncLog)
		{

        }

        /// <summary>
        /// Returns true when every invoice was queued and the queue ran, or when nothing was dirty,
        /// and false only when a SyncException escapes the per-invoice handling. Connection and
        /// timeout failures are reported and then rethrown to the caller.
        /// </summary>
        public override bool DoSync()
        {
            try
            {
				ReportInfo("Ensuring required items exist in QuickBooks.", MessageLevel.Normal);

				ReportInfo("Ensuring accounts exist.", MessageLevel.Detailed);

				// These accounts must exist before any invoice is added, because added items and
				// invoices are posted against them.
				var accounts = new List<Account>
				{
					Account.UncategorizedIncomeAccount,
					Account.InventoryAssetAccount,
					Account.CogsAccount,
					Account.MarketingExpenseAccount,
					Account.UncategorizedExpenseAccount
				};

				accounts.ForEach(account =>
				{
					if (Connection.AddIfNotExists(account, true))
						ReportInfo($"Account {account} was added successfully.", MessageLevel.Normal);
				});

				ReportInfo("Ensuring items exist.", MessageLevel.Detailed);
				if (Connection.AddAgentFeeIfNotExists())
					ReportInfo("Agent fee item added successfully. Be sure to assign the correct accounts in QuickBooks.", MessageLevel.Normal);

				if (Connection.AddAgentIncentiveIfNotExists())
					ReportInfo("Agent incentive item added successfully. Be sure to assign the correct accounts in QuickBooks.", MessageLevel.Normal);

				ReportInfo("Cataloging invoices.", MessageLevel.Normal);
				// Materialized once so the emptiness check and the loop below use the same
				// snapshot.
				var invoices = QbDataProvider.GetDirtyInvoices().ToList();

                if (!invoices.Any())
                {
					ReportInfo("No new or changed invoices were found.", MessageLevel.Normal);
					return true;
                }


				ReportInfo("Processing new and changed invoices. This may take a while.", MessageLevel.Normal); // from now on we have so many warnings and errors that it may be useful to see how the job is progressing...
				foreach (var invoice in invoices)
				{
					ReportInfo($"Processing invoice #{invoice.InvoiceNo} for {invoice.Customer.FullName}");
					ReportInfo($"Invoice has {invoice.InvoiceDetails.Count} items.", MessageLevel.Debug);

					// A null TxnId means the invoice has never been linked to a QuickBooks
					// transaction, so it has to be matched or added rather than modified.
					if (invoice.TxnId == null)
					{
						ReportInfo("This is a new invoice.", MessageLevel.Detailed);
						// Every line's item is looked up or created by its code, so a line without
						// one would stop the whole invoice; it is skipped and the loop moves on.
						if (invoice.InvoiceDetails.Any(x => string.IsNullOrEmpty(x.Item.Code)))
						{
							ReportError("Processing invoice #" + invoice.InvoiceNo + ": Item has no code.");
							continue;
						}
						try
						{
							// An ignored invoice is never sent to QuickBooks, but its dirty credit
							// lines may still need entering there, so each one is offered to the
							// user as a manual discount entry.
							if (invoice.IsIgnored)
							{
								ReportWarning("Invoice is ignored, possibly due to initial sync date. Skipping.");
								var thisInvoice = invoice;

								// A lazy query that is enumerated only once, by the foreach below;
								// thisInvoice gives the lambda its own variable for the current
								// invoice.
								var discounts =
									invoice.InvoiceDetails
									.Where(line => line.InvoiceDetailType == InvoiceDetailType.Credit && line.Dirty)
									.Select(line => new InvoiceDiscount(line, thisInvoice));
								
								// Despite its name, the flag is set only when the user defers a
								// discount (Cancel). It then keeps the invoice dirty so the prompt
								// comes back on the next sync. With no dirty credits, or only OK
								// and Ignore answers, the invoice is cleared.
								var discountHandled = false;
								foreach (var discount in discounts)
								{
									var arg = new ManualEntryNeededEventArgs(
										discount,
										$"To enter a Discount, please edit the invoice itself and add a new line." +
										$"\n\n1. Find the invoice and open it." +
										$"\n2. Enter {discount.InvoiceDetail.Item.Code} as the Item." +
										$"\n3. Leave the Qty column blank and set the Rate to {discount.InvoiceDetail.Amount} (this is a negative amount)." +
										$"\n4. The invoice should then adjust its total inclusive of this discount." +
										$"\n5. Finally save the transaction.",
										okText: "Ok. I have either entered this transaction now or it was already present.",
										ignoreText: "This transaction should not be entered. Ignore it, please and thank you.",
										shortUserInstructions: "Stars is unable to automatically sync this discount.");

									OnManualEntryNeeded(arg);
									// Results other than OK, Ignore and Cancel fall through
									// without changing any state.
									switch (arg.DialogResult)
									{
										case DialogResult.OK:
											ReportInfo("Discount credit manually added by user.");
											QbDataProvider.ClearCreditDirty(discount);
											break;
										case DialogResult.Ignore:
											ReportWarning("Discount credit for invoice " + discount.Invoice.InvoiceNo +
														  " ignored by user request.");
											QbDataProvider.IgnoreCredit(discount);
											break;
										case DialogResult.Cancel:
											ReportInfo(
												"Action on discount credit deferred by user. Will ask again on next sync.");
											discountHandled = true;
											break;
									}
								}

								if (!discountHandled)
								{
									ReportInfo($"All credits handled for invoice {invoice.InvoiceNo}.", MessageLevel.Debug);
									QbDataProvider.ClearInvoiceDirty(invoice);
								}
							}
							else
							{
								// A false result means no QuickBooks invoice was linked and the
								// user did not ignore it, so the invoice still has to be created.
								if (!FindAndAssociateMatchingQbInvoice(invoice))
								{
									ReportInfo("Invoice will be added to QuickBooks.", MessageLevel.Detailed);
									QueueAddInvoice(invoice);
								}
							}

						}
						catch (SyncException ex)
						{
							ReportError($"Processing invoice #{invoice.InvoiceNo}: {ex.Message}");
							continue;
						}
					}
					else
					{
						ReportInfo("This is an updated invoice.", MessageLevel.Detailed);

						try
						{
							// Queues the update or a re-add; nothing is sent until
							// ExecuteQueuedRequests runs.
							QueueModifyExistingInvoice(invoice);
						}
						catch (SyncException ex)
						{
							ReportError("Processing invoice #" + invoice.InvoiceNo + ": " + ex.Message);
							continue;
						}
					}
				}

                ReportInfo("Waiting for all requests to finish....", MessageLevel.Normal);

                // Sends every add and modify request queued above. Their success and error
                // callbacks run from here, so failures show up as exceptions thrown by this call.
                Connection.ExecuteQueuedRequests();

                ReportInfo("Invoice sync has finished successfully.", MessageLevel.Normal);

				return true;
            }
            catch (AggregateException qbEx)
            {
				// Several inner failures cannot be put down to one cause, so the aggregate is
				// passed on unchanged.
				if (qbEx.InnerExceptions.Count > 1) throw;

				if (qbEx.InnerExceptions[0] is TimeoutException)
				{
					ReportError("QuickBooks did not respond to one or more requests. Please try again. If you see errors during the next sync, please check your network connection.");
					// An exception thrown inside a catch block is not caught by the sibling catch
					// clauses below, so this reaches the caller without being reported a second
					// time.
					throw qbEx.InnerExceptions[0];
				}

				var isCommunicationProblem = qbEx.InnerExceptions[0] is HttpRequestException;
				var innerCancelException = qbEx.InnerExceptions[0] as TaskCanceledException;

				// Only a TaskCanceledException whose own token was not cancelled is treated as a
				// timeout. That is the shape HttpClient gives a request that ran out of time. Any
				// other inner exception, or a cancellation that was really requested, is treated
				// as a communication failure.
				if (innerCancelException == null || innerCancelException.CancellationToken.IsCancellationRequested)
				{
					isCommunicationProblem = true;
				}

				ReportError("QuickBooks did not respond to one or more requests. Please try again. If you see errors during the next sync, please check your network connection.");

				if (isCommunicationProblem)
					throw;

				// The caller sees a plain TimeoutException in place of the aggregate.
				throw new TimeoutException();
			}
            catch (RemotingException)
            {
                ReportError("The connection was interrupted during sync. Please try again.");
				throw;
			}
            catch (TimeoutException)
            {
                ReportError("QuickBooks did not respond to one or more requests. Please try again. If you see errors during the next sync, please check your network connection.");
				throw;
			}
            catch (SocketException)
            {
                ReportError("The connection was interrupted during sync. Please try again. If you see errors during the next sync, please close and restart QuickBooks or the RDS Server.");
				throw;
			}
            catch (SyncException ex)
            {
                ReportError($"An error occurred which prevents this process from continuing: {ex.Message}");
                return false;
            }
            catch (Exception ex)
            {
                ReportError("An unexpected error occurred which may result in duplicate entries in QuickBooks. Please contact support for assistance. Error: " + ex.Message);
                throw;
            }
		}

		/// <summary>
		/// Scores a candidate from 0 to 2, one point for the same date and one for the same
		/// reference number. For example, invoice 1042 with the same date as a QuickBooks invoice
		/// whose QbRefNumber is "1042" scores 2. The number is compared as an invariant-culture
		/// string.
		/// </summary>
		private static int GetRelevance(Invoice invoice, QbInvoice qbInvoice)
		{
			var retval = 0;

			if (invoice.InvoiceDate == qbInvoice.Date) retval++;

			if (invoice.InvoiceNo.ToString(CultureInfo.InvariantCulture).Equals(qbInvoice.QbRefNumber)) retval++;

			return retval;
		}

		/// <summary>
		/// Returns true when the invoice is dealt with, either linked to a QuickBooks invoice with
		/// all its lines linked, or ignored by the user. Returns false when the caller should add
		/// it as a new invoice. It is also used as the retry callback of the closing-date manual
		/// entry dialog.
		/// </summary>
		private bool FindAndAssociateMatchingQbInvoice(Invoice invoice)
		{
			// Requires an unlinked invoice, which is why a re-add clears TxnId before calling
			// QueueAddInvoice.
			if (!string.IsNullOrEmpty(invoice.TxnId)) throw new ArgumentException("Already associated with a TxnId!");

			ReportInfo("Finding matching invoices.", MessageLevel.Debug);

			// IsInvoiceTxnIdInUse is passed so that candidates already linked to another Stars
			// invoice can be left out.
			var possibleMatches = Connection.GetMatchingInvoices(invoice, QbDataProvider.IsInvoiceTxnIdInUse).ToList();

			if (possibleMatches.Count == 0)
			{
				ReportInfo("No match found in QuickBooks.", MessageLevel.Debug);

				return false;
			}

			QbInvoice theMatchingInvoice = null;

			// ask for user input in case of multiple matches
			if (possibleMatches.Skip(1).Any())
			{
				var arg = new InvoiceSelectionNeededEventArgs(
					possibleMatches.OrderByDescending(x => GetRelevance(invoice, x)).ToList().AsReadOnly(),
					invoice,
					SelectionNeededReason.MultipleMatches);

				OnInvoiceSelectionNeeded(arg);

				switch (arg.UserResult)
				{
					case QbInvoiceMatchDialogResult.Ignore:
						ReportInfo("Invoice ignored by user.");
						return true;
					case QbInvoiceMatchDialogResult.New:
						ReportInfo("Invoice will be added to QuickBooks at user's request.");
						return false;
					case QbInvoiceMatchDialogResult.Match:
						theMatchingInvoice = arg.SelectedMatch;
						ReportInfo("Invoice matched by user. Syncing data.");
						break;
				}
			}
			else
			// otherwise select the first one...
			{
				// A lone candidate is taken automatically only if its reference number is missing
				// or equals the Stars invoice number. For example, a candidate with QbRefNumber
				// "1043" for invoice 1042 goes to the user instead.
				if (possibleMatches.First().QbRefNumber != null && possibleMatches.First().QbRefNumber != invoice.InvoiceNo.ToString(CultureInfo.InvariantCulture))
				{
					// match found but the transaction number does not agree
					ReportInfo("Possible match found but invoice number does not match. Prompting user", MessageLevel.Detailed);

					var matchingInvoices = possibleMatches.ToList().AsReadOnly();
					var arg = new InvoiceSelectionNeededEventArgs(
						matchingInvoices,
						invoice,
						SelectionNeededReason.TransactionNumberMismatch);

					OnInvoiceSelectionNeeded(arg);

					switch (arg.UserResult)
					{
						case QbInvoiceMatchDialogResult.Ignore:
							ReportInfo("Invoice ignored by user.");
							return true;
						case QbInvoiceMatchDialogResult.New:
							ReportInfo("Invoice will be added to QuickBooks at user's request.");
							return false;
						case QbInvoiceMatchDialogResult.Match:
							theMatchingInvoice = arg.SelectedMatch;
							ReportInfo(@"Invoice matched by user (number did not match). Syncing data.");
							break;
					}
				}
				else
				{
					theMatchingInvoice = possibleMatches.Single();

					ReportInfo("Matching invoice found in QuickBooks! Syncing data.");
				}
			}

			// Reached when the user's choice was none of the handled results or the selected match
			// was null; the invoice is then added as new.
			if (theMatchingInvoice == null) return false;

			invoice.TxnId = theMatchingInvoice.TxnId;
			invoice.EditSequence = theMatchingInvoice.EditSequence;
			QbDataProvider.AssociateInvoice(invoice);

			// Each local detail can be claimed by only one QuickBooks line, because it is removed
			// from this copy once matched.
			var addableInvoices = new List<InvoiceDetail>(invoice.InvoiceDetails); // separate list so we can modify it;
			foreach (var toAssociate in theMatchingInvoice.LineItems)
			{
				// QuickBooks lines with no amount or no item are skipped and do not need a Stars
				// counterpart.
				if (!toAssociate.Amount.HasValue || toAssociate.Item == null) continue;

				var matchingDetail = Invoice.FindFirstMatchingInvoiceDetail(addableInvoices, toAssociate);
				if (matchingDetail == null) throw new SyncException("no match returned for line item");

				matchingDetail.TxnLineId = toAssociate.TxnLineId;
				QbDataProvider.AssociateInvoiceDetails(matchingDetail);

				addableInvoices.Remove(matchingDetail);
			}
			// Every Stars line must have been paired. Leftover lines would never get a TxnLineId,
			// so the whole match fails instead.
			if (addableInvoices.Any()) throw new SyncException("Matching invoice was supposedly found in QuickBooks, but not all line items could be matched!");

			return true;
		}

		public event EventHandler<NewOtherItemTypeNeededCancelEventArgs> NewOtherItemTypeNeeded;

		protected virtual void OnNewOtherItemTypeNeeded(NewOtherItemTypeNeededCancelEventArgs e)
		{
			// The handler is copied to a local first, so a subscriber removed on another thread
			// between the null check and the call cannot cause a NullReferenceException.
			var handler = NewOtherItemTypeNeeded;
			handler?.Invoke(this, e);
		}

		public event EventHandler<ManualEntryNeededEventArgs> ManualEntryNeeded;

		protected virtual void OnManualEntryNeeded(ManualEntryNeededEventArgs e)
		{
			var handler = ManualEntryNeeded;
			handler?.Invoke(this, e);
		}

		/// <summary>
		/// Item codes that could not be added, because the user cancelled or the add threw, during
		/// this instance's lifetime. Later invoices that use such an item are skipped without a
		/// second prompt.
		/// </summary>
		private readonly List<string> _ignoredItems = new List<string>();

		/// <summary>
		/// Creates any missing customer, vendor, sales rep and items right away, then queues the
		/// invoice itself. A return before the final call leaves the invoice unqueued.
		/// </summary>
		private void QueueAddInvoice(Invoice invoice)
		{
			
			if (Connection.AddIfNotExists(invoice.Customer))
			{
				ReportInfo($"Customer {invoice.Customer.FullName} added successfully.");
			}

			if (invoice.Agent != null && Connection.AddIfNotExists(invoice.Agent))
			{
				ReportInfo($"Vendor {invoice.Agent.FullName} added successfully.");
			}

			// A sales rep is only needed when the connection supports them. A missing one is
			// created from the agent, and the assigned initials are reported.
			if (invoice.Agent != null && Connection.SupportsSalesReps)
			{
				var initial = Connection.GetSalesRepInitial(invoice.Agent);
				if (initial == null)
				{
					initial = Connection.AddSalesRep(invoice.Agent);
					ReportInfo($"Sales rep for vendor {invoice.Agent.FullName} added successfully with initials {initial}. You may change these initials if you wish.");
				}
			}

			foreach (var invoiceDetail in invoice.InvoiceDetails)
			{
				var item = invoiceDetail.Item;

				if (!Connection.Exists(item))
				{
					if (_ignoredItems.Contains(item.Code))
					{
						ReportWarning($"Processing invoice #{invoice.InvoiceNo}: Item {item.Code} has not been added to QuickBooks yet. Skipping invoice.");
						return;
					}
					// Known Stars item types map to a fixed QuickBooks type. Other asks the user
					// to choose from the types the connection offers, and any unrecognized type
					// throws.
					switch (item.StarsItemType)
					{
						case ItemType.Agent:
						case ItemType.Tuition:
						case ItemType.AirportPickup:
						case ItemType.AccommodationArrangement:
						case ItemType.AccomodationPayment:
							item.ItemType = QbItemType.Service;
							break;
						case ItemType.Insurance:
							item.ItemType = QbItemType.NonInventory;
							break;
						case ItemType.Other:
							var arg = new NewOtherItemTypeNeededCancelEventArgs(item, Connection.GetPossibleItemTypes(), false);
							OnNewOtherItemTypeNeeded(arg);
							if (arg.Cancel)
							{
								ReportWarning($"Processing invoice #{invoice.InvoiceNo}: Adding item {item.Code} was canceled. Skipping invoice.");
								_ignoredItems.Add(item.Code);
								return;
							}

							item.ItemType = arg.ItemType;
							break;
						default:
							throw new NotSupportedException();
					}

					try
					{
						Connection.Add(item);

						ReportInfo(
							$"Item {item.Code} added successfully. Be sure to assign the correct account in QuickBooks.", MessageLevel.Normal);
					}
					catch (SyncException)
					{
						// Records the code before rethrowing, so later invoices that use this item
						// are skipped instead of trying the add again.
						_ignoredItems.Add(item.Code);
						throw;
					}
				}
			}

			// The success callback runs when the queue executes. It stores the new TxnId and
			// EditSequence, then links each returned line ID to its Stars detail.
			Connection.QueueAddInvoice(invoice,
									   delegate (string txnId, string editSequence, IEnumerable<InvoiceDetailTxnLineIdMapping> lineItemTxnIds)
									   {
										   invoice.TxnId = txnId;
										   invoice.EditSequence = editSequence;
										   QbDataProvider.AssociateInvoice(invoice);

										   foreach (var toAssociate in lineItemTxnIds)
										   {
											   AssociateInvoiceDetail(toAssociate.InvoiceDetail, toAssociate.TxnLineId, txnId);
										   }

										   ReportInfo($"Invoice #{invoice.InvoiceNo} added successfully", MessageLevel.Detailed);
									   },
									   delegate(QuickbooksError err)
                                       {
                                           // Only closing-date errors are offered for manual entry. The
                                           // dialog's retry callback re-runs matching, so an
                                           // invoice the user entered by hand gets associated.
                                           if (err.ErrorType == QuickbooksErrorType.BeforeClosingDate)
                                           {
											   ReportInfo($"Add invoice #{invoice.InvoiceNo}: {err.Message}");

                                               var arg = new ManualEntryNeededEventArgs(
                                                   invoice,
                                                   $"To enter an Invoice, you must enter the same line items and amounts." +
                                                   $"\n\n1. Enter a new Invoice transaction and set the date to {invoice.InvoiceDate:d}." +
		                                           $"\n2. Add line items according to the invoice in Stars." +
		                                           $"\n3. Save the transaction.",
                                                   "Ok. I have just entered this transaction. Please verify and sync to Stars.",
                                                   "This transaction should not be entered or has been entered in a different form. Ignore it and do not bother me again.",
                                                   args => FindAndAssociateMatchingQbInvoice(invoice),
                                                   "We were unable to find your transaction. Please make sure the line items match exactly or we will not know what to look for.",
                                                   "Stars is unable to automatically sync this invoice because it is on or before the closing date of the Company.",
                                                   "A standard feature for an accounting package, QuickBooks includes functionality to \"close off\" the books at a given date. " +
                                                   "This is often done after submitting financials to a governing body, or simply to prevent accidental changes to already-reconciled past accounts." +
												   "\n\nWhen syncing to QuickBooks, Stars makes every possible attempt to match existing entries in QuickBooks before deciding to create a new transaction." +
                                                   " Unfortunately, in many cases, transactions are entered after-the-fact in Stars, and can often substantially differ from those in QuickBooks." +
                                                   " A prime example of this is a Sales Receipt, for which an equivalent does not exist in Stars." +
												   "\n\nYou have three options:" +
												   "\n\n\t1. Manually alter QuickBooks transactions to match. (Recommended)" +
                                                   "\n\t2. Discover the transaction is entered in QuickBooks but cannot be adjusted to match Stars, and choose to ignore this transaction." +
                                                   "\n\t3.Temporarily ignore this and allow this sync to finish. Then remove the closing date in QuickBooks, and re-sync, allowing Stars to create the relevant transaction(s). " +
                                                   "Note that this may significantly change past books!");

                                               OnManualEntryNeeded(arg);

                                               switch (arg.DialogResult)
                                               {
                                                   case DialogResult.OK:
                                                       ReportInfo("Invoice manually added by user and synchronized.");
                                                       break;
                                                   case DialogResult.Ignore:
                                                       ReportWarning($"Invoice {invoice.InvoiceNo} ignored by user request. Transaction will not be synchronized");
                                                       // Marks the invoice so that later syncs leave it
                                                       // out. OK needs no action here, because the dialog's
                                                       // retry callback has already run the matching.
                                                       QbDataProvider.IgnoreInvoice(invoice);
                                                       break;
                                                   case DialogResult.Cancel:
                                                       ReportInfo("Action on invoice deferred by user. Will ask again on next sync.");
                                                       break;
                                               }
                                           }
                                           else
                                           {
                                               ReportError($"Add invoice #{invoice.InvoiceNo}: {err.Message}");
                                           }
                                       });
        }

		public event EventHandler<InvoiceSelectionNeededEventArgs> InvoiceSelectionNeeded;

		protected virtual void OnInvoiceSelectionNeeded(InvoiceSelectionNeededEventArgs e)
		{
			var handler = InvoiceSelectionNeeded;
			handler?.Invoke(this, e);
		}

		/// <summary>
		/// Updates an invoice that is already linked. Line items are sent only when some detail is
		/// dirty or a line was deleted. If the QuickBooks invoice no longer exists, the invoice
		/// goes back through the add path.
		/// </summary>
		private void QueueModifyExistingInvoice(Invoice invoice)
		{
			var itemLinesChanged = invoice.HasDeletedItems || invoice.InvoiceDetails.Any(x => x.Dirty);

			ReportInfo($"Finding matching existing invoice with ID {invoice.TxnId}.", MessageLevel.Debug);
			var existingInvoice = Connection.GetExistingInvoice(invoice, itemLinesChanged);

			if (existingInvoice == null)
			{
				// Cleared so the invoice counts as unlinked again. Otherwise
				// FindAndAssociateMatchingQbInvoice, used by the add path's manual-entry retry,
				// would throw.
				invoice.TxnId = null;
				ReportWarning($"Invoice #{invoice.InvoiceNo} is no longer present in QuickBooks. Re-adding.");
				QueueAddInvoice(invoice);
				return;
			}
			else
			{
				// QuickBooks accepts a modification only with its current EditSequence. Adopting
				// the value it returned lets the Stars data overwrite the change made in
				// QuickBooks.
				if (existingInvoice.EditSequence != invoice.EditSequence)
				{
					ReportWarning($"Invoice #{invoice.InvoiceNo} was modified in both Stars and QuickBooks. Using Stars version.");
					invoice.EditSequence = existingInvoice.EditSequence;
				}
			}

			if (itemLinesChanged)
				ReportInfo("Invoice line items have changed. Updating from Stars version.", MessageLevel.Detailed);

			Connection.QueueModifyInvoice(invoice, itemLinesChanged,
									   delegate(string id, string sequence, IEnumerable<InvoiceDetailTxnLineIdMapping> lineItemTxnIds) {
										   invoice.EditSequence = sequence;
										   QbDataProvider.SetInvoiceEditSequence(invoice);

										   // Only lines whose returned TxnLineId differs from the
										   // stored one are linked again. Unchanged lines need no
										   // update.
										   foreach (var toAssociate in lineItemTxnIds.Where(lineItemTxnId => lineItemTxnId.InvoiceDetail.TxnLineId != lineItemTxnId.TxnLineId))
										   {
											   AssociateInvoiceDetail(toAssociate.InvoiceDetail, toAssociate.TxnLineId, id);
										   }

										   // Dirty flags are cleared per line type, and the
										   // invoice's own flag last, only after QuickBooks has
										   // confirmed the modification.
										   foreach (var invoiceDetail in invoice.InvoiceDetails.Where(x => x.Dirty))
										   {
											   switch (invoiceDetail.InvoiceDetailType)
											   {
												   case InvoiceDetailType.Invoice:
													   QbDataProvider.ClearInvoiceDetailsDirty(invoiceDetail);
													   break;
												   case InvoiceDetailType.Credit:
													   QbDataProvider.ClearCreditDirty(invoiceDetail);
													   break;
											   }
										   }

										   QbDataProvider.ClearInvoiceDirty(invoice);

										   ReportInfo($"Invoice #{invoice.InvoiceNo} modified successfully", MessageLevel.Detailed);
									   },
									   error=>ReportError($"Update invoice #{invoice.InvoiceNo}: {error.Message}"));
		}

		/// <summary>
		/// Both invoice and credit lines get the QuickBooks line ID, but credits are stored as
		/// discounts with the parent TxnId. Any other detail type is left untouched.
		/// </summary>
		private void AssociateInvoiceDetail(InvoiceDetail invoiceDetail, string txnLineId, string txnId)
		{
			switch (invoiceDetail.InvoiceDetailType)
			{
				case InvoiceDetailType.Invoice:
					invoiceDetail.TxnLineId = txnLineId;
					QbDataProvider.AssociateInvoiceDetails(invoiceDetail);
					break;
				case InvoiceDetailType.Credit:
					invoiceDetail.TxnLineId = txnLineId;
					QbDataProvider.AssociateInvoiceDetailsDiscount(invoiceDetail, txnId);
					break;
			}
		}
	}
}
