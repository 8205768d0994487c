/*
 * Code-behind of the tenant selection dialog: it binds the given view model as DataContext. OK
 * sets DialogResult true, closing the window opened with ShowDialog with a true result.
 */
using System.Windows;
using SelnoVel.Stars.CometUI.Login.ViewModels;

namespace SelnoVel.Stars.CometUI.Login.Views
{
    /// <summary>
    /// Interaction logic for TenantSelectionDialog.xaml
    /// </summary>
    public partial class TenantSelectionDialog
    {
        private TenantSelectionDialog()
        {
            InitializeComponent();
        }

        public TenantSelectionDialog(TenantSelectionDialogViewModel viewModel)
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
