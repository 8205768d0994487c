/*
 * Code-behind of the unit price discount action editor: the public constructor runs
 * InitializeComponent through the private one, then binds the view model. OK sets DialogResult
 * true, which closes a window opened with ShowDialog and gives it a true result.
 */
using System.Windows;
using SelnoVel.Stars.CometUI.FeeRules.ViewModels;

namespace SelnoVel.Stars.CometUI.FeeRules.Views
{
    /// <summary>
    /// Interaction logic for ApplyUnitPriceDiscountRuleActionEditor.xaml
    /// </summary>
    public partial class ApplyUnitPriceDiscountRuleActionEditor
    {
        private ApplyUnitPriceDiscountRuleActionEditor()
        {
            InitializeComponent();
        }

        public ApplyUnitPriceDiscountRuleActionEditor(ApplyUnitPriceDiscountRuleActionViewModel viewModel) : this()
        {
            DataContext = viewModel;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
