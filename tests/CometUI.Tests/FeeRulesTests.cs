/*
 * Drives the fee-rule editor view models the way their host window does. Condition and action view
 * models each build one rule part, a FeeRule joins the parts, and the rule list goes through
 * FeeRuleCollectionSerializer to text and back before the editor loads it. Later tests check the
 * editor's commands, its change tracking and the bounds of moves. Others check saving and
 * restoring an action's edited values, and the validity rules of the date-span, course-price and
 * weekly-price parts.
 */
using System;
using System.Linq;
using SelnoVel.Stars.Business.FeeRules;
using SelnoVel.Stars.CometUI.FeeRules.ViewModels;
using SelnoVel.Stars.Data;
using Xunit;

namespace CometUI.Tests
{
    /// <summary>
    /// The fee rules editor as FeeDetailsWindow hosts it: rule parts from the condition and action
    /// view models, the rule list loaded from and saved to PRODUCT.FeeRules through
    /// FeeRuleCollectionSerializer. (The wizard itself holds WPF pages, which Mono cannot load.)
    /// </summary>
    public class FeeRulesTests
    {
        /// <summary>
        /// Builds a rule from one start-date condition and two actions. The assertion first makes
        /// sure each view model is valid, because the price view model throws if RuleAction is read
        /// while it is invalid (see CoursePriceMustBeGivenAndNotNegative).
        /// </summary>
        private static FeeRule LateStartRule()
        {
            // What the wizard's Finish writes: each selected view model's Criteria / RuleAction.
            var startDate = new CourseStartDateCriteriaViewModel(null, null) { FromDate = new DateTime(2026, 7, 1) };
            // IsUnitPricePerModule is the flag that later shows up as
            // CoursePriceType.UnitPricePerModule on the saved action.
            var price = new SetPriceCourseRuleActionViewModel(null, null, new RuleCreationOptions()) { Price = 120m, IsUnitPricePerModule = true };
            // IsPositionEnd becomes AddNotesPosition.End on the saved action.
            var notes = new AddNotesRuleActionViewModel(null, null) { Message = "Late start", IsPositionEnd = true };
            Assert.True(startDate.IsValid && price.IsValid && notes.IsValid);
            return new FeeRule(new[] { startDate.Criteria }, new[] { price.RuleAction, notes.RuleAction }) { Name = "Late start", IsEnabled = true };
        }

        [Fact]
        public void CopiedRuleIsSavedFirstDisabledAndWithTheSameParts()
        {
            // The rule is serialized and read back before the editor sees it, so the editor starts
            // from stored text rather than from the objects built above.
            var stored = FeeRuleCollectionSerializer.Serialize(new FeeRuleCollection(new[] { LateStartRule() }));
            var editor = new ManageFeeRulesControlViewModel(null, null, null, null) { IsEditingEnabled = true };
            editor.SetFeeRuleCollection(FeeRuleCollectionSerializer.Deserialize(stored));
            // Loading a collection does not by itself count as a change.
            Assert.False(editor.HasChanges);

            editor.SelectedFeeRuleViewModel = editor.FeeRuleViewModels[0];
            // Copying needs editing enabled and a selected rule; the copy is placed above the
            // original.
            editor.CopyRuleCommand.Execute(null);

            Assert.True(editor.HasChanges);
            // A second serialize and deserialize round trip proves that the copy's parts survive
            // storage, not only the editor's in-memory list.
            var saved = FeeRuleCollectionSerializer.Deserialize(FeeRuleCollectionSerializer.Serialize(editor.GetFeeRuleCollection()));
            Assert.Equal(new[] { "Copy of Late start", "Late start" }, saved.Select(r => r.Name));
            // The copy is saved disabled, while the original keeps its enabled state.
            Assert.Equal(new[] { false, true }, saved.Select(r => r.IsEnabled));
            var copy = saved[0];
            Assert.Equal(new DateTime(2026, 7, 1), copy.Criteria.OfType<CourseStartDateCriteria>().Single().DateAtLeast);
            var coursePrice = copy.Actions.OfType<SetPriceCourseRuleAction>().Single();
            Assert.Equal(CoursePriceType.UnitPricePerModule, coursePrice.CoursePriceType);
            Assert.Equal(120m, coursePrice.Price);
            var notes = copy.Actions.OfType<AddNotesRuleAction>().Single();
            Assert.Equal(("Late start", AddNotesPosition.End), (notes.Message, notes.Position));
        }

        [Fact]
        public void ReadOnlyEditorAllowsNoCommandAndMovesStayInsideTheList()
        {
            var editor = new ManageFeeRulesControlViewModel(null, null, null, null);
            editor.SetFeeRuleCollection(new[] { new FeeRule { Name = "A" }, new FeeRule { Name = "B" } });
            editor.SelectedFeeRuleViewModel = editor.FeeRuleViewModels[0];
            // IsEditingEnabled is still false, so copy, move and new are all refused even though a
            // rule is selected.
            Assert.False(editor.CopyRuleCommand.CanExecute(null) || editor.MoveDownCommand.CanExecute(null) || editor.NewRuleCommand.CanExecute(null));

            editor.IsEditingEnabled = true;
            // The first rule cannot move up. Moving it down swaps it with B, after which it is
            // last and cannot move down again.
            Assert.False(editor.MoveUpCommand.CanExecute(null));
            editor.MoveDownCommand.Execute(null);
            Assert.Equal(new[] { "B", "A" }, editor.GetFeeRuleCollection().Select(r => r.Name));
            Assert.False(editor.MoveDownCommand.CanExecute(null));
            Assert.True(editor.HasChanges);
        }

        [Fact]
        public void CancelledEditRestoresTheSavedValuesAndDescription()
        {
            // What EditCommand does around the editor window when it is not closed with OK.
            var notes = new AddNotesRuleActionViewModel(null, new AddNotesRuleAction { Message = "Paid", Position = AddNotesPosition.End });
            Assert.Equal("add \"Paid\" to the end of the notes", notes.Description.ToString());
            // SaveState records the current values so that the invalid edits below can be undone.
            notes.SaveState();
            notes.Message = "  ";
            notes.IsPositionBeginning = true;
            Assert.False(notes.IsValid);
            // With a blank message the description falls back to generic wording that names both
            // positions.
            Assert.Equal("add a message to the beginning or end of the notes", notes.Description.ToString());

            // RestoreSavedState brings back both the message and the position, and the description
            // follows them.
            notes.RestoreSavedState();
            Assert.True(notes.IsValid);
            Assert.Equal("add \"Paid\" to the end of the notes", notes.Description.ToString());
        }

        [Fact]
        public void DateSpanNeedsOneBoundInOrder()
        {
            var span = new CourseStartDateCriteriaViewModel(null, null);
            // A new span has neither bound selected, so it is invalid.
            Assert.False(span.IsValid);
            // Selecting the upper bound alone is enough, and ToDate then has a value to build on.
            span.IsToDateSelected = true;
            Assert.True(span.IsValid);
            // A lower bound one day after the upper bound puts the bounds out of order.
            span.FromDate = span.ToDate.Value.AddDays(1);
            Assert.False(span.IsValid);
            // Reset returns the description to its placeholder wording.
            span.Reset();
            Assert.Equal("starting in a specific date span", span.Description.ToString());
        }

        [Fact]
        public void CoursePriceMustBeGivenAndNotNegative()
        {
            var price = new SetPriceCourseRuleActionViewModel(null, null);
            // Reading RuleAction while no price is set throws rather than building an incomplete
            // action.
            Assert.Throws<InvalidOperationException>(() => price.RuleAction);
            price.Price = -1m;
            Assert.False(price.IsValid);
            price.Price = 0m;
            // Zero is accepted; only a negative price fails.
            Assert.True(price.IsValid);
        }

        [Fact]
        public void DeletingTheLastWeeklyPriceAnnouncesThatTheRuleIsNoLongerValid()
        {
            var weeks = new SetPriceForMatchingCourseWeeksRuleActionViewModel(null, null);
            var raised = new System.Collections.Generic.List<string>();
            weeks.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            // A new weekly-price view model starts with exactly one entry, so deleting that entry
            // leaves none.
            weeks.DeleteCommand.Execute(weeks.PartialWeeklyCoursePrices.Single());
            // The IsValid notification lets a bound view re-check the rule as soon as the list
            // changes.
            Assert.Contains("IsValid", raised);
            Assert.False(weeks.IsValid);
        }
    }
}
