/*
 * Chooses and builds the editor window for one fee rule component view model, then parents it
 * before handing it back. GetFeeRuleItemEditorForViewModel asks the private core method for a
 * window matched on the view model's runtime type. It then sets the window's owner: the rules
 * wizard while FeeRuleWindowController has one open, otherwise whatever the controller's
 * SetWindowOwner override chooses. The provider holds no state beyond the controller, and it only
 * builds the window; showing it is left to the caller.
 */
using System.Windows;
using SelnoVel.Stars.CometUI.FeeRules.ViewModels;
using SelnoVel.Stars.CometUI.FeeRules.Views;

namespace SelnoVel.Stars.CometUI.FeeRules
{
    public class FeeRuleComponentEditorProvider
    {
        /// <summary>
        /// Supplies both the current owner window and the fallback owner-setting logic; the
        /// controller creates a new provider on every EditorProvider read.
        /// </summary>
        private readonly FeeRuleWindowController _controller;

        public FeeRuleComponentEditorProvider(FeeRuleWindowController controller)
        {
            _controller = controller;
        }

        public Window GetFeeRuleItemEditorForViewModel(
            FeeRuleComponentViewModel viewModel)
        {
            var editor = GetFeeRuleItemEditorForViewModelCore(viewModel);
            // Null means there is no editor for this view model, so there is nothing to parent and
            // the caller receives null too.
            if (editor == null)
                return null;

            // Non-null only while ShowRulesWizardDialog is blocked in ShowDialog, so editors
            // opened from inside the wizard are owned by it.
            var ownerWindow = _controller.FeeRuleComponentEditorOwner;
            if (ownerWindow != null)
            {
                editor.Owner = ownerWindow;
            }
            else
            {
                // Outside the wizard, the controller's own override decides the owner.
                _controller.SetWindowOwner(editor);
            }

            return editor;
        }

        /// <summary>
        /// The type checks run top to bottom and the first match wins, so a view model type
        /// deriving from one listed earlier would get that earlier editor.
        /// </summary>
        private Window GetFeeRuleItemEditorForViewModelCore(
            FeeRuleComponentViewModel viewModel)
        {
            // Returns null before the chain of checks, the same result as an unlisted type, so no
            // window is built for it.
            if (viewModel is NoAgentCriteriaViewModel)
                return null;
            if (viewModel is AgentMatchCriteriaViewModel)
                return new AgentMatchCriteriaEditor((AgentMatchCriteriaViewModel) viewModel);
            else if (viewModel is CountryMatchCriteriaViewModel)
                return new CountryMatchCriteriaEditor((CountryMatchCriteriaViewModel) viewModel);
            else if (viewModel is VisaTypeMatchCriteriaViewModel)
                return new VisaTypeMatchCriteriaEditor((VisaTypeMatchCriteriaViewModel) viewModel);
            else if (viewModel is CourseWeeksCriteriaViewModel)
                return new CourseWeeksCriteriaEditor((CourseWeeksCriteriaViewModel) viewModel);
            else if (viewModel is CreateDateCriteriaViewModel)
                return new CreateDateCriteriaEditor((CreateDateCriteriaViewModel) viewModel);
            else if (viewModel is CourseStartDateCriteriaViewModel)
                return new CourseStartDateCriteriaEditor((CourseStartDateCriteriaViewModel) viewModel);
            else if (viewModel is QtyCriteriaViewModel)
                return new QtyCriteriaEditor((QtyCriteriaViewModel) viewModel);
            else if (viewModel is SetPriceForMatchingCourseWeeksRuleActionViewModel)
                return new SetPriceForMatchingCourseWeeksRuleActionEditor(
                    (SetPriceForMatchingCourseWeeksRuleActionViewModel) viewModel);
            else if (viewModel is ApplyPercentDiscountRuleActionViewModel)
                return new ApplyPercentDiscountRuleActionEditor((ApplyPercentDiscountRuleActionViewModel) viewModel);
            else if (viewModel is ApplyUnitPriceDiscountRuleActionViewModel)
                return new ApplyUnitPriceDiscountRuleActionEditor((ApplyUnitPriceDiscountRuleActionViewModel) viewModel);
            else if (viewModel is ApplyCourseUnitPriceDiscountRuleActionViewModel)
                return new ApplyCourseUnitPriceDiscountRuleActionEditor(
                    (ApplyCourseUnitPriceDiscountRuleActionViewModel) viewModel);
            else if (viewModel is SetPriceRuleActionViewModel)
                return new SetPriceRuleActionEditor((SetPriceRuleActionViewModel) viewModel);
            else if (viewModel is SetPriceCourseRuleActionViewModel)
                return new SetPriceCourseRuleActionEditor((SetPriceCourseRuleActionViewModel) viewModel);
            else if (viewModel is ApplyCourseWeeksDiscountRuleActionViewModel)
                return new ApplyCourseWeeksDiscountRuleActionEditor((ApplyCourseWeeksDiscountRuleActionViewModel) viewModel);
            else if (viewModel is ApplyCourseModulesDiscountRuleActionViewModel)
                return new ApplyCourseModulesDiscountRuleActionEditor((ApplyCourseModulesDiscountRuleActionViewModel) viewModel);
            else if (viewModel is AddNotesRuleActionViewModel)
                return new AddNotesRuleActionEditor((AddNotesRuleActionViewModel) viewModel);

            // Reached by any view model type not listed above, and by a null argument, since a
            // null value fails every is test.
            return null;
        }
    }
}
