/*
 * Exercises generated report datasets without a database. One test runs the unearned-fees period
 * fill until the connection fails and then inspects the command it built. Another numbers result
 * fields with DoFieldGrouping, and a third fills the commission rate column of agent data. The
 * nested subclass exists only so the test can reach the adapter's Adapter property.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.UnearnedFeesReportTableAdapters;
using Xunit;

namespace ReportDataSets.Tests
{
    public class ReportDataSetTests
    {
        /// <summary>Reads the adapter's select command, as the adapter itself holds it.</summary>
        private class UnearnedFees : P_UNEARNED_FEES_REPORTTableAdapter
        {
            public SqlCommand Select => Adapter.SelectCommand;
        }

        [Fact]
        public void ThePeriodReportRunsItsProcedureWithThePeriodAfterTheAsOfDate()
        {
            // The SqlConnection has no connection string, so opening it throws
            // InvalidOperationException, which the assertion below accepts.
            var adapter = new UnearnedFees { Connection = new SqlConnection() };
            var table = new UnearnedFeesReport().P_UNEARNED_FEES_REPORT;
            DateTime from = new DateTime(2026, 1, 1), to = new DateTime(2026, 6, 30), asOf = new DateTime(2026, 7, 1);
            // No database here: the fill stops when the connection opens, after its command is set.
            Assert.ThrowsAny<InvalidOperationException>(() => adapter.FillByPeriod(table, from, to, StudentOption.FutureOnly, null,
                true, false, true, true, true, true, true, asOf, from, to, 4, false, true));

            // The command is read after the throw because its text and parameter values stay set,
            // showing what would have been sent.
            SqlCommand select = adapter.Select;
            Assert.Equal(CommandType.StoredProcedure, select.CommandType);
            Assert.Equal("dbo.P_UNEARNED_FEES_REPORT_PERIOD", select.CommandText);
            var parameters = select.Parameters.Cast<SqlParameter>().ToList();
            // The return value comes first, then one parameter for each of the 17 FillByPeriod
            // arguments after the table, in the same order.
            Assert.Equal(new[] { "@RETURN_VALUE", "@FROM_DATE", "@TO_DATE", "@STUDENT_OPTION", "@CRT_NO", "@TUITION", "@AGENT", "@INSURANCE", "@ACCOM_ARR", "@ACCOM_PAY", "@AIRPORT", "@OTHER",
                "@AS_OF_DATE", "@PERIOD_FROM", "@PERIOD_TO", "@LOCATION_NO", "@PREV_REPORT", "@SEPARATE_EXCESS" }, parameters.Select(p => p.ParameterName));
            // StudentOption.FutureOnly arrives as the short 2, and the null passed for @CRT_NO
            // becomes DBNull.Value. @PERIOD_FROM takes the fourteenth argument after the table,
            // here the same date as from.
            Assert.Equal((short)2, select.Parameters["@STUDENT_OPTION"].Value);
            Assert.Equal(DBNull.Value, select.Parameters["@CRT_NO"].Value);
            Assert.Equal(from, select.Parameters["@PERIOD_FROM"].Value);
        }

        [Fact]
        public void FieldGroupingNumbersTheFieldsByNameAcrossResultTypes()
        {
            var scores = new ResultsReport().P_LIST_ENGLISH_RESULT_SCORES;
            foreach (var (type, field) in new[] { ("IELTS", "Speaking"), ("IELTS", "Writing"), ("Placement", "Speaking") })
            {
                var row = (ResultsReport.P_LIST_ENGLISH_RESULT_SCORESRow)scores.NewRow();
                row.RESULT_TYPE_DESCRIPTION = type;
                row.FIELD_NAME = field;
                scores.Rows.Add(row);
            }

            scores.DoFieldGrouping();

            // Numbers follow field names, not result types: Speaking gets 1 under both IELTS and
            // Placement, and Writing, the next new name, gets 2.
            Assert.Equal(new[] { 1, 2, 1 }, scores.Select(r => r.FieldGrouping));
            // A text column the procedure left NULL reads as null; a number column throws, as generated.
            Assert.Null(scores[0].CUSTOM_1);
            Assert.Throws<StrongTypingException>(() => scores[0].ENROL_NO);
        }

        [Fact]
        public void TheCommissionRateIsThePercentageOrElseTheAmount()
        {
            var agents = new AgentReport().AgentData;
            // The test adds the two rate columns that PopulateCommRateColumn reads.
            agents.Columns.Add("RATE_PERCENT", typeof(decimal));
            agents.Columns.Add("RATE_AMOUNT", typeof(decimal));
            agents.Rows.Add(12.5m, null);
            agents.Rows.Add(0m, 150m);

            agents.PopulateCommRateColumn();

            // A non-zero percentage wins and is written with a % sign. A zero percentage falls
            // back to the amount, formatted as currency in the current culture, as the
            // interpolated expectation is.
            Assert.Equal(new[] { "12.5%", $"{150m:c}" }, agents.Select(r => (string)r["COMM_RATE"]));
        }
    }
}
