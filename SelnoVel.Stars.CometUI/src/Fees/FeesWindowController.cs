/*
 * Base controller for fee dialogs: it builds the fee name collection dialog for a view model, lets
 * the subclass's SetWindowOwner parent it, then shows it modally and returns the ShowDialog
 * result.
 */
using System.Windows;
using SelnoVel.Stars.CometUI.Fees.ViewModels;
using SelnoVel.Stars.CometUI.Fees.Views;

namespace SelnoVel.Stars.CometUI.Fees
{
    public abstract class FeesWindowController
    {
        public abstract void SetWindowOwner(Window window);

        public bool? ShowFeeNameCollectionInputDialog(FeeNameCollectionInputDialogViewModel viewModel)
        {
            var feeNameCollectionInputDialog = new FeeNameCollectionInputDialog(viewModel);

            SetWindowOwner(feeNameCollectionInputDialog);

            return feeNameCollectionInputDialog.ShowDialog();
        }
    }
}
