/*
 * Exercises QuickBooks synchronization end to end for the desktop and online connection types.
 * Each test builds a TestHost, adds Stars records to host.Data and calls PerformSync. It then
 * reads back what reached either the desktop company file through QbCompanyFile or the gateway
 * server through Stored. The host collects errors as one string, so an empty string means the sync
 * reported nothing. FailNext on the gateway or the company file makes the next matching request
 * fail, so that error handling can be checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using QBFC13Lib;
using SelnoVel.Stars;
using SelnoVel.Stars.Synchronization.Quickbooks;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;
using Stars.Stubs.QuickbooksGateway;
using Xunit;

namespace Quickbooks.Tests
{
    public class SyncTests
    {
        [Fact]
        public void Desktop_sync_adds_a_new_invoice()
        {
            // A desktop host without a gateway address writes to a company file whose name the
            // host exposes as CompanyFileName.
            var host = new TestHost(ConnectionType.Desktop);
            var invoice = TestDataProvider.NewInvoice(1001, 250m);
            host.Data.Invoices.Add(invoice);

            host.PerformSync();

            // Errors is compared with the empty string, so any problem the sync reported appears
            // in the failure message.
            Assert.Equal("", host.Errors);
            var added = QbCompanyFile.Open(host.CompanyFileName).List<IInvoiceRet>("Invoice").Single();
            Assert.Equal("1001", added.RefNumber.GetValue());
            // The sync writes the QuickBooks TxnID back onto the Stars invoice; matching it to the
            // stored record shows the link was kept.
            Assert.Equal(added.TxnID.GetValue(), invoice.TxnId);
        }

        [Fact]
        public void Online_sync_adds_a_new_invoice()
        {
            using (var gateway = StartGateway())
            {
                // The gateway's address is given to the host, so the online connection sends its
                // requests to this server.
                var host = new TestHost(ConnectionType.Online, gateway.Address);
                var invoice = TestDataProvider.NewInvoice(1002, 300m);
                host.Data.Invoices.Add(invoice);

                host.PerformSync();

                Assert.Equal("", host.Errors);
                var added = gateway.Stored<QbInvoice>("Invoice").Single();
                Assert.Equal("1002", added.QbRefNumber);
                Assert.Equal(added.TxnId, invoice.TxnId);
            }
        }

        [Theory]
        [InlineData(ConnectionType.Desktop)]
        [InlineData(ConnectionType.Online)]
        public void Sync_adds_an_invoice_its_receipt_credit_and_refund(ConnectionType connectionType)
        {
            // A gateway is started in both theory cases, so one test body serves both connection
            // types.
            using (var gateway = StartGateway())
            {
                var host = new TestHost(connectionType, gateway.Address);
                var invoice = TestDataProvider.NewInvoice(1010, 500m);
                var student = invoice.Customer;
                host.Data.Invoices.Add(invoice);
                // A 300 cash receipt whose single credit applies all 300 to invoice 1010 for the
                // same student; Dirty marks the receipt and its item for syncing.
                var receipt = new Receipt
                {
                    ReceiptNo = 2010, ReceiptDate = DateTime.Today, Dirty = true,
                    Items = new List<ReceiptItem> { new ReceiptItem { ReceiptItemNo = 1, Amount = 300m, PayType = ReceiptPayType.Cash, Dirty = true } },
                    Credits = new List<ReceiptCredit> { new ReceiptCredit { Amount = 300m, InvoiceNo = 1010, Customer = student } }
                };
                host.Data.Receipts.Add(receipt);
                // A 50 discount credit against the same invoice, on the invoice's first item.
                var credit = new Credit { CreditNo = 3010, CreditDate = DateTime.Today, CreditType = CreditType.Discount, Amount = 50m, InvoiceNo = 1010, Customer = student, Item = invoice.InvoiceDetails[0].Item };
                host.Data.Credits.Add(credit);
                // A 20 cash refund to the student on that same item.
                var refund = new Debit
                {
                    DebitNo = 4010, DebitDate = DateTime.Today, TransactionType = DebitTransactionType.RefundToStudent, DebitType = DebitType.Cash,
                    DebitItems = new List<DebitItem> { new DebitItem { DebitItemNo = 1, Item = invoice.InvoiceDetails[0].Item, Customer = student, Amount = 20m, Dirty = true } }
                };
                host.Data.Debits.Add(refund);
                // The checking account is added after all the records and before the sync.
                host.AddCheckingAccount();

                host.PerformSync();

                Assert.Equal("", host.Errors);
                // The two APIs name the same kinds differently: Payment and ReceivePayment for
                // payments, Purchase and Check for the refund payout. The counts below are
                // compared position by position in this order.
                var kinds = connectionType == ConnectionType.Online ? new[] { "Invoice", "Payment", "CreditMemo", "Purchase" } : new[] { "Invoice", "ReceivePayment", "CreditMemo", "Check" };
                // The counts are lazy, so each one is taken when Assert.Equal enumerates it, after
                // the sync has run.
                var counts = kinds.Select(k => connectionType == ConnectionType.Online ? gateway.Stored<object>(k).Count : QbCompanyFile.Open(host.CompanyFileName).List<object>(k).Count);
                // The receipt, and the payments applying the credit and the refund's credit memo.
                Assert.Equal(new[] { 1, 3, 2, 1 }, counts);
                // Each synced record that is checked here carries the TxnId the sync wrote back.
                Assert.NotNull(invoice.TxnId);
                Assert.NotNull(credit.TxnId);
                Assert.NotNull(refund.TxnId);
            }
        }

        [Fact]
        public void Desktop_sync_links_an_invoice_already_in_QuickBooks()
        {
            // The first host syncs invoice 1003 into a new company file. The second opens that
            // same file with fresh data holding an equal invoice that has no TxnId yet.
            var first = new TestHost(ConnectionType.Desktop);
            first.Data.Invoices.Add(TestDataProvider.NewInvoice(1003, 120m));
            first.PerformSync();
            var second = new TestHost(ConnectionType.Desktop, companyFileName: first.CompanyFileName);
            var invoice = TestDataProvider.NewInvoice(1003, 120m);
            second.Data.Invoices.Add(invoice);

            second.PerformSync();

            // Single shows that no second copy was added, and the second host's invoice took the
            // TxnID of the one already in the file.
            var inQuickbooks = QbCompanyFile.Open(first.CompanyFileName).List<IInvoiceRet>("Invoice").Single();
            Assert.Equal(inQuickbooks.TxnID.GetValue(), invoice.TxnId);
        }

        /// <summary>
        /// Each case names the request to fail, its status and body, and the text the host must
        /// report. A 400 gets a QuickBooks error body, while a 503 gets the plain message, which
        /// the sync reports after its own unavailable-service text exactly as written.
        /// </summary>
        [Theory]
        [InlineData("POST Invoice", HttpStatusCode.BadRequest, "Duplicate Document Number Error", "Add invoice #1004: Duplicate Document Number Error")]
        [InlineData("GET Invoice", HttpStatusCode.ServiceUnavailable, "down for maintenance", "The QuickBooks service is temporarily unavailable. Try again later.Additional info: down for maintenance")]
        public void Online_sync_reports_a_gateway_error(string request, HttpStatusCode status, string message, string reported)
        {
            using (var gateway = StartGateway())
            {
                var host = new TestHost(ConnectionType.Online, gateway.Address);
                var invoice = TestDataProvider.NewInvoice(1004, 80m);
                host.Data.Invoices.Add(invoice);
                gateway.FailNext(request, status, status == HttpStatusCode.BadRequest ? GatewayServer.QuickbooksErrorBody(QuickbooksErrorType.Other, message) : message);

                host.PerformSync();

                Assert.Contains(reported, host.Errors);
                // A failed request leaves the invoice unlinked.
                Assert.Null(invoice.TxnId);
                // No invoice was stored on the gateway either.
                Assert.Empty(gateway.Stored<QbInvoice>("Invoice"));
            }
        }

        [Fact]
        public void Online_sync_refuses_a_response_naming_a_type_outside_the_models()
        {
            using (var gateway = StartGateway())
            {
                var host = new TestHost(ConnectionType.Online, gateway.Address);
                var invoice = TestDataProvider.NewInvoice(1006, 90m);
                host.Data.Invoices.Add(invoice);
                // The next invoice query answers 200 with a body whose $type names a generic
                // collection from the System assembly rather than a model type. The sync must
                // refuse to resolve it, which shows up in Errors as a type resolution error.
                gateway.FailNext("GET Invoice", HttpStatusCode.OK, "{\"$type\": \"System.Collections.ObjectModel.ObservableCollection`1[[" + typeof(QbInvoice).AssemblyQualifiedName + "]], System\", \"$values\": []}");

                host.PerformSync();

                Assert.Contains("Error resolving type specified in JSON 'System.Collections.ObjectModel.ObservableCollection`1", host.Errors);
                Assert.Null(invoice.TxnId);
            }
        }

        [Fact]
        public void Desktop_invoice_before_the_closing_date_asks_for_manual_entry()
        {
            // ManualEntryAnswer is what the host answers when the sync asks for manual entry.
            // Ignore must mark the invoice ignored without reporting an error.
            var host = new TestHost(ConnectionType.Desktop) { ManualEntryAnswer = DialogResult.Ignore };
            var invoice = TestDataProvider.NewInvoice(1005, 60m);
            host.Data.Invoices.Add(invoice);
            // The next InvoiceAdd in this company file fails with the given code and closing-date
            // message.
            QbCompanyFile.Open(host.CompanyFileName).FailNext("InvoiceAdd", 3171, "The transaction date is on or before the closing date.");

            host.PerformSync();

            Assert.Equal("", host.Errors);
            Assert.True(invoice.IsIgnored);
        }

        [Theory]
        [InlineData(ConnectionType.Desktop)]
        [InlineData(ConnectionType.Online)]
        public void Sync_adds_a_homestay_bill_and_removes_it_once_deleted(ConnectionType connectionType)
        {
            using (var gateway = StartGateway())
            {
                // The gateway entitlement is switched on before the host is created and any bill
                // is synced.
                gateway.Entitlements["Managing Bills to Pay Later"] = OffOn.On;
                var host = new TestHost(connectionType, gateway.Address);
                var bill = new HomestayBill
                {
                    HomestayPayNo = 31, Vendor = new PayeeVendor { Name = "Host Family Lee" }, TxnDate = DateTime.Today, DueDate = DateTime.Today.AddDays(7),
                    PayFrom = DateTime.Today.AddDays(-7), PayTo = DateTime.Today,
                    BillItems = new List<BillItem> { new BillItem { Item = new Item { Code = "HOMESTAY", StarsItemType = ItemType.AccomodationPayment }, Student = new Student { FirstName = "Ana", LastName = "Silva" }, Amount = 210m, Dirty = true } }
                };
                host.Data.Bills.Add(bill);
                host.PerformSync();
                // After the first sync exactly one bill exists, and it carries the TxnId the sync
                // wrote onto the Stars bill.
                Assert.Equal(new[] { bill.TxnId }, BillTxnIds(host, gateway));

                // Putting the TxnId in DeletedBillTxnIds asks the next sync to remove that bill.
                host.Data.DeletedBillTxnIds.Add(bill.TxnId);
                host.PerformSync();

                Assert.Equal("", host.Errors);
                Assert.Empty(BillTxnIds(host, gateway));
                // The sync empties the deletion list once the bill is removed.
                Assert.Empty(host.Data.DeletedBillTxnIds);
            }
        }

        [Fact]
        public void Online_sync_runs_again_after_posting_unearned_fees()
        {
            using (var gateway = StartGateway())
            {
                var host = new TestHost(ConnectionType.Online, gateway.Address);
                host.Data.Invoices.Add(TestDataProvider.NewInvoice(1020, 400m));
                // Both syncs run against the same gateway, so the second journal entry can only
                // post what the first has not.
                host.PerformSync();
                host.Data.Invoices.Add(TestDataProvider.NewInvoice(1021, 100m));

                host.PerformSync();

                Assert.Equal("", host.Errors);
                // 500 unearned now, less the 400 the first sync credited to the tuition liability.
                var last = gateway.Stored<QbJournalEntry>("JournalEntry").Last();
                Assert.Equal(100m, last.JournalLines.OfType<QbJournalCreditLine>().Single().Amount);
            }
        }

        [Fact]
        public void Online_connection_goes_on_after_the_gateway_went_down()
        {
            // Saved before any host or form is made, so it can be restored before disposing.
            var testContext = SynchronizationContext.Current;
            var gateway = StartGateway();
            var host = new TestHost(ConnectionType.Online, gateway.Address);
            // The online connection is reached by reflection through its full type name and driven
            // through CreateSession, QueueAddInvoice and ExecuteQueuedRequests.
            var type = typeof(QuickbooksSynchronizationProvider).Assembly.GetType("SelnoVel.Stars.Synchronization.Quickbooks.Online.QuickbooksOnlineConnection");
            // CreateSession takes the host twice, its data and false; the session it returns is
            // disposable.
            var connection = (IDisposable)type.GetMethod("CreateSession").Invoke(null, new object[] { host, host, host.Data, false });
            var execute = type.GetMethod("ExecuteQueuedRequests");
            // The gateway is disposed before the add is queued, so the queued request cannot reach
            // any server.
            gateway.Dispose();
            type.GetMethod("QueueAddInvoice").Invoke(connection, new object[] { TestDataProvider.NewInvoice(1030, 70m), null, null });

            // Invoke wraps the failure in TargetInvocationException; the connection's own
            // exception is the inner AggregateException.
            Assert.IsType<AggregateException>(Assert.Throws<TargetInvocationException>(() => execute.Invoke(connection, null)).InnerException);
            // The failed request is not run again: nothing is left queued.
            execute.Invoke(connection, null);
            // Disconnecting fails quietly; xunit's context, which the form replaced, takes what escapes.
            SynchronizationContext.SetSynchronizationContext(testContext);
            connection.Dispose();
        }

        /// <summary>
        /// Bill TxnIds come from wherever this connection type stores them: the gateway's stored
        /// bills when online, the company file when desktop.
        /// </summary>
        private static string[] BillTxnIds(TestHost host, GatewayServer gateway) => host.ConnectionType == ConnectionType.Online
            ? gateway.Stored<QbBill>("Bill").Select(b => b.TxnId).ToArray()
            : QbCompanyFile.Open(host.CompanyFileName).List<IBillRet>("Bill").Select(b => b.TxnID.GetValue()).ToArray();

        private static GatewayServer StartGateway()
        {
            // Each gateway gets its own free address and is started before it is handed to a host.
            var gateway = new GatewayServer(TestHost.FreeGatewayAddress());
            gateway.Start();
            return gateway;
        }
    }
}
