/*
 * Internal void callback receiving a transaction id, an edit sequence and a sequence of
 * invoice-line id mappings.
 */
using System.Collections.Generic;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks {
	internal delegate void AddInvoiceSuccessDelegate(string txnId, string editSequence, IEnumerable<InvoiceDetailTxnLineIdMapping> lineItemTxnIds);
}
