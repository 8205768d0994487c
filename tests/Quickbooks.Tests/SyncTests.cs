using System.Linq;
using QBFC13Lib;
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
            var host = new TestHost(ConnectionType.Desktop);
            var invoice = TestDataProvider.NewInvoice(1001, 250m);
            host.Data.Invoices.Add(invoice);

            host.PerformSync();

            Assert.Equal("", host.Errors);
            var added = QbCompanyFile.Open(host.CompanyFileName).List<IInvoiceRet>("Invoice").Single();
            Assert.Equal("1001", added.RefNumber.GetValue());
            Assert.Equal(added.TxnID.GetValue(), invoice.TxnId);
        }

        [Fact]
        public void Online_sync_adds_a_new_invoice()
        {
            using (var gateway = new GatewayServer(TestHost.FreeGatewayAddress()))
            {
                gateway.Start();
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
    }
}
