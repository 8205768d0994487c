/*
 * Code-behind of the agent match criteria editor: it sets the given view model as DataContext. On
 * OK it sets DialogResult to true, which closes a window opened with ShowDialog and makes that
 * call return true.
 */
using System.Windows;
using SelnoVel.Stars.CometUI.FeeRules.ViewModels;

namespace SelnoVel.Stars.CometUI.FeeRules.Views
{
    /// <summary>
    /// Interaction logic for AgentMatchCriteriaEditor.xaml
    /// </summary>
    public partial class AgentMatchCriteriaEditor
    {
        private AgentMatchCriteriaEditor()
        {
            InitializeComponent();
        }

        public AgentMatchCriteriaEditor(AgentMatchCriteriaViewModel viewModel)
            : this()
        {
            DataContext = viewModel;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
