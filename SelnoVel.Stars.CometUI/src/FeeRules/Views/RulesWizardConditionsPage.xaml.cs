/*
 * Code-behind for a wizard conditions page; the public constructor loads the markup, then binds it
 * to the supplied RulesWizardViewModel.
 */
using SelnoVel.Stars.CometUI.FeeRules.ViewModels;

namespace SelnoVel.Stars.CometUI.FeeRules.Views
{
    public partial class RulesWizardConditionsPage
    {
        private RulesWizardConditionsPage()
        {
            InitializeComponent();
        }

        public RulesWizardConditionsPage(RulesWizardViewModel viewModel)
            : this()
        {
            DataContext = viewModel;
        }
    }
}
