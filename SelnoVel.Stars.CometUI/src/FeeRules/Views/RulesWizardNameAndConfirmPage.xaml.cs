using SelnoVel.Stars.CometUI.FeeRules.ViewModels;

namespace SelnoVel.Stars.CometUI.FeeRules.Views
{
    public partial class RulesWizardNameAndConfirmPage
    {
        private RulesWizardNameAndConfirmPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shares the wizard view model with the other pages, so what is set on one page shows on
        /// the others.
        /// </summary>
        public RulesWizardNameAndConfirmPage(RulesWizardViewModel viewModel)
            : this()
        {
            DataContext = viewModel;
        }
    }
}
