/*
 * Calls the private static AdjustFinancialReport3 through reflection with hand-built credit and
 * debit tables. It checks that a 150 credit matched against two debits of 100 and 50 for the same
 * enrolment comes back as a single row naming both invoices.
 */
using System;
using System.Data;
using System.Reflection;
using SelnoVel.Stars.Forms;
using Xunit;

namespace Windows.Tests
{
    // The summary export's pairing of credits with the debits of the same enrolment.
    public class FinancialActivitySummaryTests
    {
        /// <summary>
        /// Columns are named C0, C1 and so on and typed object, and the rows below set their cells
        /// by index.
        /// </summary>
        private static DataTable Table(int columns)
        {
            var table = new DataTable();
            for (int i = 0; i < columns; i++)
                table.Columns.Add("C" + i, typeof(object));
            return table;
        }

        [Fact]
        public void ACreditCoveredByTwoDebitsListsBothInvoices()
        {
            DataTable credits = Table(17);
            DataRow credit = credits.NewRow();
            // The credit holds S1 at index 1 and E1 at index 7. Each debit holds the same values
            // at indexes 1 and 0.
            credit[0] = 150m;
            credit[1] = "S1";
            credit[7] = "E1";
            credits.Rows.Add(credit);

            DataTable debits = Table(20);
            foreach (var (amount, invoice) in new[] { (100m, "A"), (50m, "B") })
            {
                DataRow debit = debits.NewRow();
                debit[0] = "E1";
                debit[1] = "S1";
                debit[7] = "1";
                debit[10] = invoice;
                debit[13] = amount;
                debits.Rows.Add(debit);
            }

            // SearchQuery serves only to find the assembly that holds the summary window type.
            MethodInfo adjust = typeof(SearchQuery).Assembly.GetType("SelnoVel.Stars.Forms.FinancialActivityReportWindowSummary")
                .GetMethod("AdjustFinancialReport3", BindingFlags.Static | BindingFlags.NonPublic);
            var report = (DataTable)adjust.Invoke(null, new object[] { credits, debits });

            Assert.Equal(1, report.Rows.Count);
            // The debits' invoice numbers are joined with a slash in debit order, and the column
            // name ends with a space.
            Assert.Equal("A/B", report.Rows[0]["Invoice No "]);
        }
    }
}
