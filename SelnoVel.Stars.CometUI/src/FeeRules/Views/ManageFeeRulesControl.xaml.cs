/*
 * Hosts the fee rule management view: it loads the markup first, then binds it to the supplied
 * view model.
 */
using SelnoVel.Stars.CometUI.FeeRules.ViewModels;

namespace SelnoVel.Stars.CometUI.FeeRules.Views
{
    public partial class ManageFeeRulesControl
    {
        private ManageFeeRulesControl()
        {
            InitializeComponent();
        }

        public ManageFeeRulesControl(ManageFeeRulesControlViewModel viewModel) : this()
        {
            DataContext = viewModel;
        }
    }
}
