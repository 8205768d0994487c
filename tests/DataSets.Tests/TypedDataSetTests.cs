/*
 * Exercises the generated SystemConfiguration typed data set in memory. It covers key lookup,
 * reaching the LOCATION parent from a TAX_RATE row, LINQ over a typed table, and the DBNull
 * handling of a nullable typed column.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SelnoVel.Stars;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters;
using Xunit;

namespace DataSets.Tests
{
    public class TypedDataSetTests
    {
        [Fact]
        public void TypedRowsAreFoundByKeyAndReachTheirParent()
        {
            var configuration = new SystemConfiguration();
            var location = configuration.LOCATION.NewLOCATIONRow();
            location.LOCATION_NO = 3;
            location.LOCATION_NAME = "Sydney";
            configuration.LOCATION.Rows.Add(location);
            var rate = configuration.TAX_RATE.NewTAX_RATERow();
            rate.CODE = "GST";
            rate.LOCATION_NO = 3;
            // TAX_RATE_NO is never set, so the key column's auto-increment assigns it, and the
            // test expects that value to be negative. The location with LOCATION_NO 3 is added
            // first so that the parent lookup below can find it.
            configuration.TAX_RATE.AddTAX_RATERow(rate);

            Assert.Same(rate, configuration.TAX_RATE.FindByTAX_RATE_NO(rate.TAX_RATE_NO));
            Assert.True(rate.TAX_RATE_NO < 0);
            // LOCATIONRow follows the relation on LOCATION_NO = 3 back to the row added first.
            Assert.Equal("Sydney", rate.LOCATIONRow.LOCATION_NAME);
            Assert.Equal(new[] { rate }, configuration.TAX_RATE.Where(r => r.CODE == "GST"));
        }

        [Fact]
        public void ANullColumnThrowsStrongTypingExceptionUntilSet()
        {
            var table = new SystemConfiguration().TAX_RATE;
            var rate = table.NewTAX_RATERow();
            table.AddTAX_RATERow(rate);
            Assert.True(rate.IsVALID_TONull());
            // Reading a typed column that holds DBNull throws StrongTypingException, so callers
            // check IsVALID_TONull before reading.
            Assert.Throws<StrongTypingException>(() => rate.VALID_TO);
            rate.VALID_TO = new DateTime(2026, 1, 31);
            Assert.False(rate.IsVALID_TONull());
            // SetVALID_TONull stores DBNull again, which brings back the throwing state.
            rate.SetVALID_TONull();
            Assert.True(rate.IsVALID_TONull());
        }
    }
}
