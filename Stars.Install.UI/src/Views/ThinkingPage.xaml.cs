/*
 * Binds the waiting page to its view model; callers must pass one, and it becomes the DataContext.
 */
using Stars.Install.UI.ViewModels;
using System.Windows.Controls;

namespace Stars.Install.UI.Views
{
    /// <summary>
    /// Interaction logic for ThinkingPage.xaml
    /// </summary>
    public partial class ThinkingPage : Page
    {
        private ThinkingPage()
        {
            InitializeComponent();
        }

        public ThinkingPage(ThinkingPageViewModel viewModel)
            : this()
        {
            this.DataContext = viewModel;
        }
    }
}
