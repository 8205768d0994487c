/*
 * Base controller for the login area: it builds the tenant selection dialog for a view model, has
 * the subclass set its owner, and returns the result of showing it modally.
 */
using System.Windows;
using SelnoVel.Stars.CometUI.Login.ViewModels;
using SelnoVel.Stars.CometUI.Login.Views;

namespace SelnoVel.Stars.CometUI.Login
{
    public abstract class LoginWindowController
    {
        public abstract void SetWindowOwner(Window window);

        public bool? ShowTenantSelectionDialog(TenantSelectionDialogViewModel viewModel)
        {
            var tenantSelectionDialog = new TenantSelectionDialog(viewModel);

            SetWindowOwner(tenantSelectionDialog);

            return tenantSelectionDialog.ShowDialog();
        }
    }
}
