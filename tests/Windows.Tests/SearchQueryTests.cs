/*
 * Checks SearchQuery, which adds WHERE conditions and an ORDER BY to a base select and keeps one
 * parameter per value. Blank text and null or DBNull choices add nothing, LIKE text has its
 * wildcards bracketed, and date ranges widen to whole days. ApplyTo puts the built SQL and
 * parameters onto a SqlCommand.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SelnoVel.Stars.Forms;
using Xunit;

namespace Windows.Tests
{
    // The search windows' server-side filter: only filled-in filters become conditions, each value a parameter.
    public class SearchQueryTests
    {
        [Fact]
        public void FilledFiltersBecomeParameterisedConditions()
        {
            // The true flag makes a prefix match, O'Br%, and the apostrophe travels in a
            // parameter, not in the SQL text. The whitespace-only suburb adds no condition.
            var query = new SearchQuery("SELECT F.FAMILY_NO FROM FAMILY F", "F.FAMILY_NAME")
                .Like("F.FAMILY_NAME", "O'Br", true)
                .Like("F.SUBURB", "  ")
                .Equal("F.LOCATION_NO", 3);

            // Conditions are joined with AND, and their parameters are numbered @p0, @p1 in the
            // order they were added.
            Assert.Equal("SELECT F.FAMILY_NO FROM FAMILY F WHERE (F.FAMILY_NAME LIKE @p0) AND (F.LOCATION_NO = @p1) ORDER BY F.FAMILY_NAME", query.Sql);
            Assert.Equal(new object[] { "O'Br%", 3 }, query.Parameters.Select(p => p.Value).ToArray());

            SqlCommand command = query.ApplyTo(new SqlCommand());
            Assert.Equal(query.Sql, command.CommandText);
            Assert.Equal(2, command.Parameters.Count);
        }

        [Fact]
        public void LikeWildcardsInTheTextMatchLiterally()
        {
            // Without the flag both ends get %. Each %, _ and [ in the text is wrapped in
            // brackets, so 50%_[x becomes %50[%][_][[]x%.
            var query = new SearchQuery("SELECT 1").Like("CODE", "50%_[x");
            Assert.Equal("%50[%][_][[]x%", query.Parameters[0].Value);
        }

        [Fact]
        public void AnAllChoiceAddsNoCondition()
        {
            var query = new SearchQuery("SELECT 1").Equal("BANK_NO", DBNull.Value).Equal("COUNTRY_NO", null);
            Assert.Equal("SELECT 1", query.Sql);
            Assert.Empty(query.Parameters);
        }

        [Fact]
        public void DateRangesTakeWholeDays()
        {
            var from = new DateTime(2026, 3, 1, 14, 30, 0);
            var to = new DateTime(2026, 3, 31, 9, 0, 0);

            // The times are dropped. 14:30 on 1 March becomes 1 March, and 09:00 on 31 March
            // becomes the exclusive bound 1 April, so all of 31 March matches.
            var starting = new SearchQuery("SELECT 1").Between("ST_DATE", from, to);
            Assert.Equal("SELECT 1 WHERE (ST_DATE >= @p0 AND ST_DATE < @p1)", starting.Sql);
            Assert.Equal(new object[] { new DateTime(2026, 3, 1), new DateTime(2026, 4, 1) }, starting.Parameters.Select(p => p.Value).ToArray());

            var current = new SearchQuery("SELECT 1").Overlapping("FROM_DATE", "TO_DATE", from, to);
            // A row overlaps when it starts before the range's end and either has no TO_DATE or
            // ends on or after the range's start.
            Assert.Equal("SELECT 1 WHERE (FROM_DATE < @p1 AND (TO_DATE IS NULL OR TO_DATE >= @p0))", current.Sql);
        }
    }
}
