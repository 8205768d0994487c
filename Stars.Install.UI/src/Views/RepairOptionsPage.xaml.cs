/*
 * Binds the repair options page to its view model, which the required constructor argument
 * supplies as DataContext.
 */
using Stars.Install.UI.ViewModels;
using System.Windows.Controls;

namespace Stars.Install.UI.Views
{
    /// <summary>
    /// Interaction logic for RepairOptionsPage.xaml
    /// </summary>
    public partial class RepairOptionsPage : Page
    {
        private RepairOptionsPage()
        {
            InitializeComponent();
        }

        public RepairOptionsPage(RepairOptionsPageViewModel viewModel)
            : this()
        {
            this.DataContext = viewModel;
        }
    }
}
