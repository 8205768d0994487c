using SelnoVel.Stars.CometUI.FeeRules.ViewModels;

namespace SelnoVel.Stars.CometUI.FeeRules.Views
{
    public partial class RulesWizard
    {
        private RulesWizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The window shares the wizard view model with its pages, so state set on one page is
        /// visible on the others.
        /// </summary>
        public RulesWizard(RulesWizardViewModel viewModel) : this()
        {
            DataContext = viewModel;
        }
    }
}
