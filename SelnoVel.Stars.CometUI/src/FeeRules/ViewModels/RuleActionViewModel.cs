/*
 * Base for view models that edit the action of a fee rule. It exposes the edited result as a
 * business RuleAction and seeds both description objects from the text parts a subclass passes in.
 */
namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public abstract class RuleActionViewModel : FeeRuleComponentViewModel
    {
        public abstract Business.FeeRules.RuleAction RuleAction { get; }

        protected RuleActionViewModel(FeeRuleComponentEditorProvider editorProvider, string descriptionBeforeLink = null, string linkDescription = null, string descriptionAfterLink = null) 
            : base(editorProvider)
        {
            // Separate instances with equal text keep DefaultDescription unchanged when a subclass
            // rewrites parts of Description.
            DefaultDescription = new Models.EditableRuleDescription{DescriptionBeforeLink = descriptionBeforeLink, LinkDescription = linkDescription, DescriptionAfterLink = descriptionAfterLink};
            Description = new Models.EditableRuleDescription { DescriptionBeforeLink = descriptionBeforeLink, LinkDescription = linkDescription, DescriptionAfterLink = descriptionAfterLink };
        }
    }
}
