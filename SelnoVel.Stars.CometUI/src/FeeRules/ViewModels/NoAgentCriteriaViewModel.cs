/*
 * Represents the criterion that a fee rule applies only to direct enrollments, which has no values
 * to edit. Reset, save, restore and validation do nothing, and Criteria returns a new
 * NoAgentCriteria each time it is read.
 */
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class NoAgentCriteriaViewModel : CriteriaViewModel
    {
        public NoAgentCriteriaViewModel(FeeRuleComponentEditorProvider editorProvider, NoAgentCriteria criteria)
                : base(editorProvider, "when it is a direct enrollment", null, null)
        {
        }

        public override void Reset()
        {
        }
        protected override string[] ValidatedPropertyNames => null;

        protected override string GetValidationError(string propertyName)
        {
            return null;
        }

        public override void SaveState()
        {
        }
        public override void RestoreSavedState()
        {
        }

        public override Criteria Criteria => new NoAgentCriteria();
    }
}
