/*
 * Window for entering a new user. The view model becomes the DataContext after the XAML loads.
 * When the window is shown with ShowDialog, the OK handler closes it by setting DialogResult to
 * true.
 */
using System.Windows;

namespace SelnoVel.Stars.CometUI.Users.Views
{
    public partial class CreateUserDialog : Window
    {
        public CreateUserDialog(SelnoVel.Stars.CometUI.Users.ViewModels.CreateUserDialogViewModel viewModel)
            : this()
        {
            this.DataContext = viewModel;
        }

        private CreateUserDialog()
        {
            this.InitializeComponent();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
