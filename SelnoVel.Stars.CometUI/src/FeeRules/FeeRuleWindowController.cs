/*
 * Base for the fee rules window plumbing: subclasses decide window ownership and how message boxes
 * appear. This class shows the rules wizard modally and remembers it while it is open, so
 * component editors can be owned by it.
 */
using System.Windows;
using SelnoVel.Stars.CometUI.FeeRules.ViewModels;
using SelnoVel.Stars.CometUI.FeeRules.Views;

namespace SelnoVel.Stars.CometUI.FeeRules
{
    public abstract class FeeRuleWindowController
    {
        private RulesWizard _rulesWizard;

        public abstract void SetWindowOwner(Window window);

        public abstract MessageBoxResult ShowMessageBox(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon);

        public bool? ShowRulesWizardDialog(RulesWizardViewModel rulesWizardViewModel)
        {
            _rulesWizard = new RulesWizard(rulesWizardViewModel);

            SetWindowOwner(_rulesWizard);

            var result = _rulesWizard.ShowDialog();

            // Cleared after the dialog closes, so FeeRuleComponentEditorOwner reports null and
            // later editors fall back to SetWindowOwner.
            _rulesWizard = null;

            return result;
        }

        public FeeRuleComponentEditorProvider EditorProvider
        {
            get { return new FeeRuleComponentEditorProvider(this); }
        }

        public Window FeeRuleComponentEditorOwner
        {
            get { return _rulesWizard; }
        }
    }
}
