/*
 * Edits a fee rule action that discounts a course by a number of weeks, stored as a nullable int
 * so an empty field can be told apart from zero. Changes to CourseWeeks raise a change
 * notification and refresh the link text of the inherited Description. GetValidationError requires
 * a value above zero, and the RuleAction getter builds a fresh ApplyCourseWeeksDiscountRuleAction
 * from the current value. SaveState and RestoreSavedState keep a single snapshot for rolling back
 * an edit.
 */
using System;
using System.Globalization;
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    /// <summary>
    /// Gets a view model of a rule action that applies a discount based on the number of course weeks
    /// </summary>
    public class ApplyCourseWeeksDiscountRuleActionViewModel : RuleActionViewModel
    {
        private int? _courseWeeks, _savedCourseWeeks;
        private readonly string[] _validatedPropertyNames = new string[] { "CourseWeeks" };

        public ApplyCourseWeeksDiscountRuleActionViewModel(FeeRuleComponentEditorProvider editorProvider, ApplyCourseWeeksDiscountRuleAction applyCourseWeeksDiscountRuleAction)
            : base(editorProvider, "apply a discount of", "a certain number of", "week(s)")
        {
            // Load values from previously saved rule action (if there was one)
            if (applyCourseWeeksDiscountRuleAction != null)
            {
                _courseWeeks = applyCourseWeeksDiscountRuleAction.CourseWeeks;
            }
            UpdateDescription();
        }

        private void UpdateDescription()
        {
            Description.LinkDescription = !CourseWeeks.HasValue ? DefaultDescription.LinkDescription : CourseWeeks.Value.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The number of course weeks
        /// </summary>
        public int? CourseWeeks
        {
            get { return _courseWeeks; }
            set
            {
                // Returning early when the value is unchanged, including null to null, avoids
                // raising CourseWeeks and rebuilding the description for an assignment that
                // changes nothing.
                if (value == _courseWeeks) return; _courseWeeks = value;
                OnPropertyChanged("CourseWeeks"); UpdateDescription();
            }
        }

        public override void Reset()
        {
            // Setting 0 through the property raises the change and refreshes the description, and
            // GetValidationError reports 0 as not greater than zero until the user enters a value.
            CourseWeeks = 0;
        }

        protected override string[] ValidatedPropertyNames
        {
            get { return _validatedPropertyNames; }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case "CourseWeeks":
                    if (CourseWeeks == null) return "You must specify a number of weeks";
                    if (CourseWeeks <= 0) return "Number of weeks must be greater than zero";
                    break;
            }
            return null;
        }

        public override void SaveState()
        {
            _savedCourseWeeks = CourseWeeks;
        }

        public override void RestoreSavedState()
        {
            CourseWeeks = _savedCourseWeeks;
        }

        public override RuleAction RuleAction
        {
            get
            {
                // Only presence is checked here; the rule that the value must be above zero is
                // enforced by GetValidationError.
                if (!CourseWeeks.HasValue) throw new InvalidOperationException("Number of weeks is not specified");
                return new ApplyCourseWeeksDiscountRuleAction { CourseWeeks = CourseWeeks.Value };
            }
        }
    }
}
