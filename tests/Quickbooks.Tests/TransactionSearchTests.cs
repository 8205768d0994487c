/*
 * Syncs two invoices to QuickBooks Desktop through a test host, then opens the transaction search
 * window and looks up each invoice by the TxnId it carries after the sync. It checks that each
 * amount found is that invoice's full total. Parallel test runs are switched off for the whole
 * assembly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SelnoVel.Stars.Synchronization.Quickbooks;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;
using Xunit;

// Mono's WinForms crashes when this class and SyncTests drive the QuickBooks forms at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quickbooks.Tests
{
    public class TransactionSearchTests
    {
        [Fact]
        public void Transaction_search_after_a_Desktop_sync_finds_each_invoice_amount()
        {
            var host = new TestHost(ConnectionType.Desktop);
            var invoice = TestDataProvider.NewInvoice(1101, 1000m);
            // This extra line reuses the first line's item. The expected 1150 below is the 1000
            // the invoice was made with plus this 150 line.
            invoice.InvoiceDetails.Add(new InvoiceDetail { Item = invoice.InvoiceDetails[0].Item, Quantity = 1, Amount = 150m, IndNo = 1102, Dirty = true });
            host.Data.Invoices.Add(invoice);
            host.Data.Invoices.Add(TestDataProvider.NewInvoice(1103, 80m));
            host.PerformSync();
            // Checking the error text first means a failed sync is reported as a failed sync, not
            // only as wrong amounts further down.
            Assert.Equal("", host.Errors);

            var amounts = new List<decimal?>();
            host.TransactionSearch(dialog =>
            {
                // The search the window's Search button runs, without its message box.
                var search = dialog.GetType().GetField("_transactionSearch", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                foreach (var txnId in host.Data.Invoices.Select(i => i.TxnId))
                    amounts.Add(((QbTransactionInfo)search.GetType().GetMethod("FindByTxnId").Invoke(search, new object[] { txnId })).Amount);
            });

            // Amounts are collected in the order of host.Data.Invoices, so 1150 belongs to invoice
            // 1101 and 80 to invoice 1103.
            Assert.Equal(new decimal?[] { 1150m, 80m }, amounts);
        }
    }
}
