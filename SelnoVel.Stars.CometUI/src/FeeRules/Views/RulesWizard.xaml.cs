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
            // Finish sets IsWizardFinished once the rule is saved; the wizard then closes with true.
            viewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(RulesWizardViewModel.IsWizardFinished) && viewModel.IsWizardFinished)
                    DialogResult = true;
            };
        }
    }
}
