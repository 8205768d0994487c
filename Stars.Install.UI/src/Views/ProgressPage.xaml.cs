/*
 * Binds the progress page to its view model; the only public constructor requires one and sets it
 * as DataContext.
 */
using Stars.Install.UI.ViewModels;
using System.Windows.Controls;

namespace Stars.Install.UI.Views
{
    /// <summary>
    /// Interaction logic for ProgressPage.xaml
    /// </summary>
    public partial class ProgressPage : Page
    {
        private ProgressPage()
        {
            InitializeComponent();
        }

        public ProgressPage(ProgressPageViewModel viewModel)
            : this()
        {
            this.DataContext = viewModel;
        }
    }
}
