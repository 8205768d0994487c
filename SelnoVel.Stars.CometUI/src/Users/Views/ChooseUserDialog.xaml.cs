using System.Windows;
using SelnoVel.Stars.CometUI.Users.ViewModels;

namespace SelnoVel.Stars.CometUI.Users.Views
{
    public partial class ChooseUserDialog : Window
    {
        public ChooseUserDialog(ChooseUserDialogViewModel viewModel) : this()
        {
            DataContext = viewModel;
        }

        /// <summary>
        /// Private so the dialog is never built without a view model.
        /// </summary>
        private ChooseUserDialog()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
