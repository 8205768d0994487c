/*
 * Opens the data import dialog modally. ShowDataImportDialog builds the view around the given view
 * model and lets the subclass set its owner. It then returns the dialog's result.
 */
using System.Windows;
using SelnoVel.Stars.CometUI.DataImport.ViewModels;
using SelnoVel.Stars.CometUI.DataImport.Views;

namespace SelnoVel.Stars.CometUI.DataImport
{
    /// <summary>
    /// Controls, opens and closes all Data Import related dialogs.
    /// </summary>
    public abstract class DataImportWindowController
    {
        public abstract void SetWindowOwner(Window window);

        public bool? ShowDataImportDialog(DataImportDialogViewModel viewModel)
        {
            var view = new DataImportDialog(viewModel);
            SetWindowOwner(view);
            return view.ShowDialog();
        }
    }
}
