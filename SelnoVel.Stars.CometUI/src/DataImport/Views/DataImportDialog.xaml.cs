using System.Windows;
using SelnoVel.Stars.CometUI.DataImport.ViewModels;

namespace SelnoVel.Stars.CometUI.DataImport.Views
{
    public partial class DataImportDialog : Window
    {
        public DataImportDialog(DataImportDialogViewModel viewModel) : this()
        {
            DataContext = viewModel;
        }

        /// <summary>
        /// Private, so every dialog gets a view model. The DataContext is set only after the
        /// components are initialised.
        /// </summary>
        private DataImportDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The options' own rules are checked here; the dialog stays open and names the first
        /// problem until they pass.
        /// </summary>
        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            var error = ((DataImportDialogViewModel)DataContext).ValidateSelectedOptions();
            if (error != null)
            {
                MessageBox.Show(this, error, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            DialogResult = true;
        }
    }
}
