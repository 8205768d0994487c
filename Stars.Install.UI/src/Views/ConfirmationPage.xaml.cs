/*
 * Binds the confirmation page to its view model; the private parameterless constructor forces
 * callers to supply one, which becomes the DataContext.
 */
using Stars.Install.UI.ViewModels;
using System.Windows.Controls;

namespace Stars.Install.UI.Views
{
    /// <summary>
    /// Interaction logic for ConfirmationPage.xaml
    /// </summary>
    public partial class ConfirmationPage : Page
    {
        private ConfirmationPage()
        {
            InitializeComponent();
        }

        public ConfirmationPage(ConfirmationPageViewModel viewModel)
            : this()
        {
            this.DataContext = viewModel;
        }
    }
}
