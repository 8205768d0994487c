/*
 * Hosts the main window bound to its view model and lets the user move it by pressing the left
 * mouse button on the title bar.
 */
using Stars.Install.UI.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Stars.Install.UI.Views
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private MainWindow()
        {
            InitializeComponent();
        }

        public MainWindow(MainWindowViewModel viewModel)
            : this()
        {
            this.DataContext = viewModel;
        }

        /// <summary>
        /// DragMove needs the left button to be down; this handler runs only on a left-button
        /// press.
        /// </summary>
        private void TitleBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }
    }
}
