/*
 * Binds the restart prompt page to its view model; the private constructor loads XAML and the
 * public one sets DataContext.
 */
using Stars.Install.UI.ViewModels;
using System.Windows.Controls;

namespace Stars.Install.UI.Views
{
    /// <summary>
    /// Interaction logic for RestartPromptPage.xaml
    /// </summary>
    public partial class RestartPromptPage : Page
    {
        private RestartPromptPage()
        {
            InitializeComponent();
        }

        public RestartPromptPage(RestartPromptPageViewModel viewModel)
            : this()
        {
            this.DataContext = viewModel;
        }
    }
}
