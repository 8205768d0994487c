/*
 * Checks the matching and equality rules of the QuickBooks sync models. An invoice matches a
 * QuickBooks invoice when item codes and amounts agree line for line, whatever the order. Two
 * accounts that differ only in the case of their names are equal and share a hash code. A debit
 * matches a credit memo once tax is taken out of its amounts.
 */
using System.Collections.Generic;
using System.Linq;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;
using Xunit;

namespace Quickbooks.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// InlineData cannot hold decimal constants, so the amount arrives as a double and is cast.
        /// </summary>
        [Theory]
        [InlineData("TUITION", 100, true)]
        [InlineData("TUITION", 90, false)]
        [InlineData("BOOKS", 100, false)]
        public void An_invoice_matches_a_QuickBooks_invoice_with_the_same_lines_in_any_order(string item, double amount, bool matches)
        {
            var invoice = new Invoice
            {
                InvoiceDetails = new List<InvoiceDetail>
                {
                    new InvoiceDetail { Item = new Item { Code = "TUITION" }, Amount = 100m, IndNo = 1 },
                    new InvoiceDetail { Item = new Item { Code = "ENROLMENT" }, Amount = 40m, IndNo = 2 }
                }
            };
            // The QuickBooks lines are listed in the opposite order from the invoice's lines, and
            // only the second one varies between cases.
            var qbInvoice = new QbInvoice
            {
                LineItems = new List<QbInvoiceLine>
                {
                    new QbInvoiceLine { Item = "ENROLMENT", Amount = 40m },
                    new QbInvoiceLine { Item = item, Amount = (decimal)amount }
                }.AsReadOnly()
            };

            // TUITION at 100 matches; either a different amount or a different item code breaks
            // the match.
            Assert.Equal(matches, invoice.IsMatch(qbInvoice));
        }

        [Fact]
        public void Accounts_that_differ_only_in_case_are_equal_and_hash_alike()
        {
            var account = new Account("Undeposited Funds", "230", AccountType.OtherCurrentAsset);
            // Only the case of the name differs; the number and account type are the same.
            var sameAccount = new Account("UNDEPOSITED FUNDS", "230", AccountType.OtherCurrentAsset);

            Assert.Equal(account, sameAccount);
            Assert.Equal(account.GetHashCode(), sameAccount.GetHashCode());
        }

        [Fact]
        public void A_debit_matches_its_credit_memo_lines_net_of_tax()
        {
            // 110 including 10 tax is 100 net, which equals the credit memo line's amount.
            var debit = new Debit { DebitItems = new List<DebitItem> { new DebitItem { Item = new Item { Code = "TUITION" }, Amount = 110m, TaxAmount = 10m } } };
            var qbCreditMemo = new QbCreditMemo { CreditMemoLineItems = new List<QbCreditMemoLine> { new QbCreditMemoLine { Item = "TUITION", Amount = 100m } } };

            Assert.True(debit.IsMatch(qbCreditMemo));
        }
    }
}
