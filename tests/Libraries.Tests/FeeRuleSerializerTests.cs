/*
 * Checks that FeeRuleCollectionSerializer turns a rule collection into XML text and back without
 * losing rule types or settings. The first test builds one disabled rule with eight criteria and
 * nine actions of different types, sends it through Serialize and Deserialize, and compares the
 * name, flag, type order and two sample values. The second test removes the IsEnabled element from
 * serialized XML to check how a rule without that element loads.
 */
using System.Linq;
using SelnoVel.Stars.Business.FeeRules;
using SelnoVel.Stars.Data;
using Xunit;

namespace SelnoVel.Stars.Tests
{
    public class FeeRuleSerializerTests
    {
        [Fact]
        public void EveryRuleTypeSurvivesARoundTrip()
        {
            var rule = new FeeRule(
                new Criteria[]
                {
                    new AgentMatchCriteria { AgentIds = { 1 } }, new CountryMatchCriteria { CountryIds = { 2 } },
                    new VisaTypeMatchCriteria { VisaTypeIds = { 3 } }, new NoAgentCriteria(), new QtyCriteria { QtyAtLeast = 2 },
                    new CreateDateCriteria(), new CourseStartDateCriteria(), new CourseWeeksCriteria(),
                },
                new RuleAction[]
                {
                    new SetPriceRuleAction { Price = 5 }, new SetPriceCourseRuleAction { Price = 6 },
                    new SetPriceForMatchingCourseWeeksRuleAction(), new ApplyPercentDiscountRuleAction { Percent = 7 },
                    new ApplyUnitPriceDiscountRuleAction { Price = 8 }, new ApplyCourseUnitPriceDiscountRuleAction { Price = 9 },
                    new ApplyCourseWeeksDiscountRuleAction { CourseWeeks = 2 }, new ApplyCourseModulesDiscountRuleAction { CourseModules = 1 },
                    new AddNotesRuleAction { Message = "note" },
                }) { Name = "All", IsEnabled = false };

            // Single also asserts that exactly one rule came back.
            var copy = FeeRuleCollectionSerializer.Deserialize(FeeRuleCollectionSerializer.Serialize(new FeeRuleCollection { rule })).Single();

            Assert.Equal("All", copy.Name);
            Assert.False(copy.IsEnabled);
            // Comparing the type sequences checks that each concrete subtype is restored and that
            // list order is kept, which the positional casts below rely on.
            Assert.Equal(rule.Criteria.Select(c => c.GetType()), copy.Criteria.Select(c => c.GetType()));
            Assert.Equal(rule.Actions.Select(a => a.GetType()), copy.Actions.Select(a => a.GetType()));
            // Position 2 holds the VisaTypeMatchCriteria and position 8 the AddNotesRuleAction,
            // matching the order in which they were built.
            Assert.Equal(3, ((VisaTypeMatchCriteria)copy.Criteria[2]).VisaTypeIds.Single());
            Assert.Equal("note", ((AddNotesRuleAction)copy.Actions[8]).Message);
            // Serializing a null collection gives null, not an empty document.
            Assert.Null(FeeRuleCollectionSerializer.Serialize(null));
        }

        [Fact]
        public void RuleWrittenWithoutIsEnabledLoadsEnabled()
        {
            var xml = FeeRuleCollectionSerializer.Serialize(new FeeRuleCollection { new FeeRule { Name = "Old" } });
            // The pattern removes the element whatever value it holds, leaving XML with no
            // IsEnabled at all.
            var withoutFlag = System.Text.RegularExpressions.Regex.Replace(xml, "<IsEnabled>[^<]*</IsEnabled>", "");

            // A missing flag loads as enabled.
            Assert.True(FeeRuleCollectionSerializer.Deserialize(withoutFlag).Single().IsEnabled);
        }
    }
}
