/*
 * Exercises fee rules against line items: a collection running its rules, visa-type matching
 * through an injected data provider, disabled and non-matching rules, the cap on a line's total
 * discount, and a course price spread over weeks. Actions only add entries to LineItem.Discounts.
 * CalculateDiscount combines them afterwards in its own order, so the asserted sums depend on that
 * order rather than on the order in which the actions ran.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelnoVel.Stars.Business.FeeRules;
using Xunit;

namespace SelnoVel.Stars.Tests
{
    public class FeeRulesTests
    {
        /// <summary>
        /// Reports a fixed list of visa types for the student, so VisaTypeMatchCriteria can be
        /// checked without any data access.
        /// </summary>
        private class VisaTypes : IExtendedDataProvider
        {
            private readonly int[] _visaTypes;
            public VisaTypes(params int[] visaTypes) { _visaTypes = visaTypes; }
            public IEnumerable<int> GetStudentVisaTypes() => _visaTypes;
        }

        [Fact]
        public void RulesRunOnALineItemAndItsDiscountIsCalculated()
        {
            var rules = new FeeRuleCollection
            {
                new FeeRule(new Criteria[] { new CountryMatchCriteria { CountryIds = { 7 } } },
                    new RuleAction[] { new ApplyPercentDiscountRuleAction { Percent = 10 }, new ApplyUnitPriceDiscountRuleAction { Price = 50 } }),
                new FeeRule(new Criteria[] { new AgentMatchCriteria { AgentIds = { 3 } } },
                    new RuleAction[] { new ApplyUnitPriceDiscountRuleAction { Price = 999 } }),
            };
            // Country 7 satisfies the first rule, while agent 4 fails the second rule's agent 3
            // criterion, so its 999 discount must not appear.
            var line = new LineItem { CountryId = 7, AgentId = 4, UnitPrice = 1000 };

            rules.RunRules(line, null);

            // Both discounts come from the first rule.
            Assert.Equal(2, line.Discounts.Count);
            // The unit price discount (order 1) comes before the percentage (order 2): 50 + 10 % of 950.
            Assert.Equal(145m, line.CalculateDiscount());
        }

        [Fact]
        public void VisaTypeCriteriaMatchesOnlyTheStudentsVisaTypes()
        {
            var criteria = new VisaTypeMatchCriteria { VisaTypeIds = { 2, 5 } };
            var line = new LineItem();

            // A match needs at least one of the student's visa types in VisaTypeIds: 5 is shared
            // here, but neither 1 nor 3 is, and a null provider gives no match instead of an
            // exception.
            Assert.True(criteria.Matches(line, new VisaTypes(1, 5)));
            Assert.False(criteria.Matches(line, new VisaTypes(1, 3)));
            Assert.False(criteria.Matches(line, null));
        }

        [Fact]
        public void DisabledRuleAndRuleWithAFailingCriterionDoNothing()
        {
            var discount = new RuleAction[] { new ApplyUnitPriceDiscountRuleAction { Price = 10 } };
            var line = new LineItem { UnitPrice = 100, Qty = 1 };

            // This rule has no criteria at all and is disabled; the final assertion shows it adds
            // nothing.
            new FeeRule(new Criteria[0], discount) { IsEnabled = false }.Run(line, null);
            // Qty 1 is below QtyAtLeast 2, so this criterion fails and the rule's discount is not
            // added.
            new FeeRule(new Criteria[] { new NoAgentCriteria(), new QtyCriteria { QtyAtLeast = 2 } }, discount).Run(line, null);

            Assert.Empty(line.Discounts);
        }

        [Fact]
        public void DiscountIsCappedAtThePrice()
        {
            var line = new LineItem { UnitPrice = 100 };
            new ApplyUnitPriceDiscountRuleAction { Price = 60 }.Apply(line);
            new ApplyPercentDiscountRuleAction { Percent = 50 }.Apply(line);
            new ApplyUnitPriceDiscountRuleAction { Price = 60 }.Apply(line);

            // The two unit-price discounts alone come to 120, more than the unit price of 100, so
            // CalculateDiscount caps the total at 100.
            Assert.Equal(100m, line.CalculateDiscount());
        }

        [Fact]
        public void CourseRuleSpreadsAPriceAcrossTheWeeksAndSkipsPlainLines()
        {
            var start = new DateTime(2024, 1, 8);
            // Three course weeks seven days apart, each priced 100.
            var course = new CourseLineItem { WeekPrices = Enumerable.Range(0, 3).Select(w => new CourseWeekPrice(start.AddDays(7 * w), 100)) };
            var plain = new LineItem { UnitPrice = 300 };
            var action = new SetPriceCourseRuleAction { Price = 100 };

            action.Apply(course);
            action.Apply(plain);

            // Setting the course price to 100 divides it over three weeks as 33.33 each, and the
            // leftover cent goes to the first week so the weeks still sum to 100.
            Assert.Equal(new[] { 33.34m, 33.33m, 33.33m }, course.WeekPrices.Select(w => w.Price).ToArray());
            // The course action leaves a plain LineItem's unit price unchanged.
            Assert.Equal(300m, plain.UnitPrice);
            // Qty rejects zero with ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => plain.Qty = 0);
        }
    }
}
