/*
 * Edits a fee rule action that gives a discount measured in a number of lessons, held as a
 * nullable int so an empty field can be told apart from zero. An existing
 * ApplyCourseModulesDiscountRuleAction can seed the value. Every change through CourseModules
 * refreshes the link text of the inherited Description. GetValidationError checks the properties
 * listed in ValidatedPropertyNames, and the RuleAction getter turns the value back into a new
 * business action. SaveState and RestoreSavedState keep a single snapshot so a pending edit can be
 * rolled back.
 */
using System;
using System.Globalization;
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    /// <summary>
    /// Gets a view model of rule action that applies a discount based on the number of modules
    /// </summary>
    public class ApplyCourseModulesDiscountRuleActionViewModel : RuleActionViewModel
    {
        /// <summary>
        /// _savedCourseModules holds the snapshot taken by SaveState; it stays null until SaveState
        /// is first called, so a restore before that clears the value.
        /// </summary>
        private int? _courseModules, _savedCourseModules;
        private readonly string[] _validatedPropertyNames = new string[] { "CourseModules" };

        public ApplyCourseModulesDiscountRuleActionViewModel(FeeRuleComponentEditorProvider editorProvider, ApplyCourseModulesDiscountRuleAction applyCourseModulesDiscountRuleAction)
            : base(editorProvider, "apply a discount of", "a certain number of", "lesson(s)")
        {
            // Load values from previously saved rule action (if there was one)
            if (applyCourseModulesDiscountRuleAction != null)
            {
                // The backing field is set directly so no change notification is raised while the
                // object is still being built.
                _courseModules = applyCourseModulesDiscountRuleAction.CourseModules;
            }
            UpdateDescription();
        }

        private void UpdateDescription()
        {
            // For example, 3 gives the link text "3" formatted in the current culture; with no
            // value the default link text from the base is used.
            Description.LinkDescription = !CourseModules.HasValue ? DefaultDescription.LinkDescription : CourseModules.Value.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The number of course modules
        /// </summary>
        public int? CourseModules
        {
            get { return _courseModules; }
            set
            {
                if (value == _courseModules) return; _courseModules = value;
                OnPropertyChanged("CourseModules"); UpdateDescription();
            }
        }

        public override void Reset()
        {
            CourseModules = 0;
        }

        protected override string[] ValidatedPropertyNames
        {
            get { return _validatedPropertyNames; }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case "CourseModules":
                    if (CourseModules == null) return "You must specify a number of lessons";
                    if (CourseModules <= 0) return "Number of lessons must be greater than zero";
                    break;
            }
            return null;
        }

        public override void SaveState()
        {
            _savedCourseModules = CourseModules;
        }

        public override void RestoreSavedState()
        {
            CourseModules = _savedCourseModules;
        }

        public override RuleAction RuleAction
        {
            get
            {
                if (!CourseModules.HasValue) throw new InvalidOperationException("Number of lessons is not specified");
                return new ApplyCourseModulesDiscountRuleAction { CourseModules = CourseModules.Value };
            }
        }
    }
}
