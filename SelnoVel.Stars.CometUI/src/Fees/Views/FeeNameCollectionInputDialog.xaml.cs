/*
 * Code-behind of the fee name collection dialog: it binds the given view model as DataContext. OK
 * sets DialogResult true, closing the window opened with ShowDialog with a true result.
 */
using System.Windows;
using SelnoVel.Stars.CometUI.Fees.ViewModels;

namespace SelnoVel.Stars.CometUI.Fees.Views
{
    /// <summary>
    /// Interaction logic for FeeNameCollectionInputDialog.xaml
    /// </summary>
    public partial class FeeNameCollectionInputDialog
    {
        private FeeNameCollectionInputDialog()
        {
            InitializeComponent();
        }

        public FeeNameCollectionInputDialog(FeeNameCollectionInputDialogViewModel viewModel) : this()
        {
            DataContext = viewModel;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
