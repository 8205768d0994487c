/*
 * Binds the completion page to its view model: the public constructor chains to the private one to
 * load the XAML, then sets the DataContext.
 */
using Stars.Install.UI.ViewModels;
using System.Windows.Controls;

namespace Stars.Install.UI.Views
{
    /// <summary>
    /// Interaction logic for InstallationCompletePage.xaml
    /// </summary>
    public partial class InstallationCompletePage : Page
    {
        private InstallationCompletePage()
        {
            InitializeComponent();
        }

        public InstallationCompletePage(InstallationCompletePageViewModel viewModel)
            : this()
        {
            this.DataContext = viewModel;
        }
    }
}
