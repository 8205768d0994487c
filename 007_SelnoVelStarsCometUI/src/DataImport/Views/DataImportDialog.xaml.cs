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
    }
}
