/*
 * Base for view models that edit one criterion of a fee rule. It exposes the edited result as a
 * business Criteria and seeds both description objects from the text parts a subclass passes in.
 */
namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public abstract class CriteriaViewModel : FeeRuleComponentViewModel
    {
        public abstract Business.FeeRules.Criteria Criteria { get; }

        protected CriteriaViewModel(FeeRuleComponentEditorProvider editorProvider, string descriptionBeforeLink = null, string linkDescription = null, string descriptionAfterLink = null) 
            : base(editorProvider)
        {
            // Two separate objects with the same text let a subclass rewrite Description while
            // DefaultDescription keeps the original wording to fall back on.
            DefaultDescription = new Models.EditableRuleDescription{DescriptionBeforeLink = descriptionBeforeLink, LinkDescription = linkDescription, DescriptionAfterLink = descriptionAfterLink};
            Description = new Models.EditableRuleDescription { DescriptionBeforeLink = descriptionBeforeLink, LinkDescription = linkDescription, DescriptionAfterLink = descriptionAfterLink };
        }
    }
}
